/*
 * Four static methods read and write two tables through an IDataBridge: a delete and an insert on
 * PJD_DOCUMENT_COMMITMENT_CO_DETAIL, and two scans of PJC_CORRESPONDENCE_CORRESPONDENCE_LOG. Each
 * method rejects a null bridge first. It then packs its arguments into Hashtables keyed by name
 * and passes a table name, a filter string and those tables to ExecuteNonQuery or ExecuteScan. The
 * filter strings name Hashtable keys such as __paramOriginal_CCDID, so key spelling and filter
 * text must change together. The methods share no state, need no call order, and report results
 * through the out recordsaffected value and a returned DataTable or DataSet.
 */
using System;
using Sage.Data.ELNETIA;
using System.Data;
using System.Collections;
using System.Collections.Specialized;

namespace Sage.ELNETIA.PJMoveJobsData
{
    public partial  class StoredProcedures
    {

        /// <summary>
        /// Deletes detail rows by matching CCDID and three stamp columns against the caller's
        /// original values, plus the literal condition _PUSHDOWN_ = 2. The attribute texts describe
        /// the same delete, so a parameter added or renamed here should be mirrored there. Date
        /// columns arrive as object so that DBNull or null can be passed; they are stored without
        /// conversion, unlike in the insert.
        /// </summary>
        [StoredProcedureTableName("PJD_DOCUMENT_COMMITMENT_CO_DETAIL")]
        [ StoredProcedureOriginalQuery("CREATE PROCEDURE spAllCommitmentCODetails_DELETE (@Original_CCDID System.Double, @Original_CCDCCID System.Double, @Original_CCDDESC System.String, @Original_CCDUNIT System.Double, @Original_CCDUNCT System.Double, @Original_CCDUNTD System.String, @Original_CCDTAXG System.String, @Original_CCDPTAX System.Double, @Original_CCDTAX System.Double, @Original_CCDAMT System.Double, @Original_CCDJID System.Double, @Original_CCDJOB System.String, @Original_CCDEXTR System.String, @Original_CCDCTCD System.String, @Original_CCDCAT System.String, @Original_CCDREF System.String, @Original_CCDPRDT System.DateTime, @Original_CCDSRC System.String, @Original_CCDSRCN System.String, @Original_CCDREAS System.String, @Original_CCDMCB System.Boolean, @Original_CCDMTXT System.String, @Original_CCDMDAT System.DateTime, @Original_CCDMLST System.String, @Original_CCDMAMT System.Double, @Original_CCDCIID System.Double, @Original_CCDC System.String, @Original_CCDCI System.UInt16, @Original_CCDCOID System.Double, @Original_CCDCRID System.Double, @Original_CCDCDID System.Double, @Original_CCDLNCT System.Double, @Original_CCDUPTA System.Boolean, @Original_CCDUAMT System.Boolean, @Original_CCDOSTP System.String, @Original_CCDDSTP System.DateTime, @Original_CCDTSTP System.DateTime) AS DELETE FROM PJD_DOCUMENT_COMMITMENT_CO_DETAIL WHERE CCDID=@Original_CCDID and CCDOSTP=@Original_CCDOSTP and CCDDSTP=@Original_CCDDSTP and CCDTSTP=@Original_CCDTSTP and _PUSHDOWN_=2") ]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllCommitmentCODetails_DELETE [!Double:CCDID:Original:@Original_CCDID], [!Double:CCDCCID:Original:@Original_CCDCCID], [!String:CCDDESC:Original:@Original_CCDDESC], [!Double:CCDUNIT:Original:@Original_CCDUNIT], [!Double:CCDUNCT:Original:@Original_CCDUNCT], [!String:CCDUNTD:Original:@Original_CCDUNTD], [!String:CCDTAXG:Original:@Original_CCDTAXG], [!Double:CCDPTAX:Original:@Original_CCDPTAX], [!Double:CCDTAX:Original:@Original_CCDTAX], [!Double:CCDAMT:Original:@Original_CCDAMT], [!Double:CCDJID:Original:@Original_CCDJID], [!String:CCDJOB:Original:@Original_CCDJOB], [!String:CCDEXTR:Original:@Original_CCDEXTR], [!String:CCDCTCD:Original:@Original_CCDCTCD], [!String:CCDCAT:Original:@Original_CCDCAT], [!String:CCDREF:Original:@Original_CCDREF], [!DateTime:CCDPRDT:Original:@Original_CCDPRDT], [!String:CCDSRC:Original:@Original_CCDSRC], [!String:CCDSRCN:Original:@Original_CCDSRCN], [!String:CCDREAS:Original:@Original_CCDREAS], [!Boolean:CCDMCB:Original:@Original_CCDMCB], [!String:CCDMTXT:Original:@Original_CCDMTXT], [!DateTime:CCDMDAT:Original:@Original_CCDMDAT], [!String:CCDMLST:Original:@Original_CCDMLST], [!Double:CCDMAMT:Original:@Original_CCDMAMT], [!Double:CCDCIID:Original:@Original_CCDCIID], [!String:CCDC:Original:@Original_CCDC], [!UInt16:CCDCI:Original:@Original_CCDCI], [!Double:CCDCOID:Original:@Original_CCDCOID], [!Double:CCDCRID:Original:@Original_CCDCRID], [!Double:CCDCDID:Original:@Original_CCDCDID], [!Double:CCDLNCT:Original:@Original_CCDLNCT], [!Boolean:CCDUPTA:Original:@Original_CCDUPTA], [!Boolean:CCDUAMT:Original:@Original_CCDUAMT], [!String:CCDOSTP:Original:@Original_CCDOSTP], [!DateTime:CCDDSTP:Original:@Original_CCDDSTP], [!DateTime:CCDTSTP:Original:@Original_CCDTSTP]") ]
        [StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJD_DOCUMENT_COMMITMENT_CO_DETAIL"}, new string[] {"PJD_DOCUMENT_COMMITMENT_CO_DETAIL"}) ]
        public static  void  spAllCommitmentCODetails_DELETE(System.Double __paramOriginal_CCDID, System.Double __paramOriginal_CCDCCID, System.String __paramOriginal_CCDDESC, System.Double __paramOriginal_CCDUNIT, System.Double __paramOriginal_CCDUNCT, System.String __paramOriginal_CCDUNTD, System.String __paramOriginal_CCDTAXG, System.Double __paramOriginal_CCDPTAX, System.Double __paramOriginal_CCDTAX, System.Double __paramOriginal_CCDAMT, System.Double __paramOriginal_CCDJID, System.String __paramOriginal_CCDJOB, System.String __paramOriginal_CCDEXTR, System.String __paramOriginal_CCDCTCD, System.String __paramOriginal_CCDCAT, System.String __paramOriginal_CCDREF, System.Object __paramOriginal_CCDPRDT, System.String __paramOriginal_CCDSRC, System.String __paramOriginal_CCDSRCN, System.String __paramOriginal_CCDREAS, System.Boolean __paramOriginal_CCDMCB, System.String __paramOriginal_CCDMTXT, System.Object __paramOriginal_CCDMDAT, System.String __paramOriginal_CCDMLST, System.Double __paramOriginal_CCDMAMT, System.Double __paramOriginal_CCDCIID, System.String __paramOriginal_CCDC, System.UInt16 __paramOriginal_CCDCI, System.Double __paramOriginal_CCDCOID, System.Double __paramOriginal_CCDCRID, System.Double __paramOriginal_CCDCDID, System.Double __paramOriginal_CCDLNCT, System.Boolean __paramOriginal_CCDUPTA, System.Boolean __paramOriginal_CCDUAMT, System.String __paramOriginal_CCDOSTP, System.Object __paramOriginal_CCDDSTP, System.Object __paramOriginal_CCDTSTP, IDataBridge dbconnection, out System.Int32 recordsaffected)
        {
            // Throws StoredProcedureException("Bad Connection") before any other work, so a
            // missing bridge never reaches the Hashtable or query code.
            if (dbconnection == null)
             {
                throw new StoredProcedureException("Bad Connection");
            }
            // Keys keep the full __paramOriginal_ prefix because the filter string at the
            // ExecuteNonQuery call names them that way. Hashtable.Add throws ArgumentException on
            // a duplicate key, so each name may appear only once.
            System.Collections.Hashtable htvars = new System.Collections.Hashtable();
            // Value types are boxed as they are. A null string is allowed as a Hashtable value and
            // is stored as null.
            htvars.Add("__paramOriginal_CCDID", __paramOriginal_CCDID);
            htvars.Add("__paramOriginal_CCDCCID", __paramOriginal_CCDCCID);
            htvars.Add("__paramOriginal_CCDDESC", __paramOriginal_CCDDESC);
            htvars.Add("__paramOriginal_CCDUNIT", __paramOriginal_CCDUNIT);
            htvars.Add("__paramOriginal_CCDUNCT", __paramOriginal_CCDUNCT);
            htvars.Add("__paramOriginal_CCDUNTD", __paramOriginal_CCDUNTD);
            htvars.Add("__paramOriginal_CCDTAXG", __paramOriginal_CCDTAXG);
            htvars.Add("__paramOriginal_CCDPTAX", __paramOriginal_CCDPTAX);
            htvars.Add("__paramOriginal_CCDTAX", __paramOriginal_CCDTAX);
            htvars.Add("__paramOriginal_CCDAMT", __paramOriginal_CCDAMT);
            htvars.Add("__paramOriginal_CCDJID", __paramOriginal_CCDJID);
            htvars.Add("__paramOriginal_CCDJOB", __paramOriginal_CCDJOB);
            htvars.Add("__paramOriginal_CCDEXTR", __paramOriginal_CCDEXTR);
            htvars.Add("__paramOriginal_CCDCTCD", __paramOriginal_CCDCTCD);
            htvars.Add("__paramOriginal_CCDCAT", __paramOriginal_CCDCAT);
            htvars.Add("__paramOriginal_CCDREF", __paramOriginal_CCDREF);
            // CCDPRDT is an object and is added unconverted, so whatever the caller passed,
            // DateTime, DBNull or null, goes to the bridge as it is.
            htvars.Add("__paramOriginal_CCDPRDT", __paramOriginal_CCDPRDT);
            htvars.Add("__paramOriginal_CCDSRC", __paramOriginal_CCDSRC);
            htvars.Add("__paramOriginal_CCDSRCN", __paramOriginal_CCDSRCN);
            htvars.Add("__paramOriginal_CCDREAS", __paramOriginal_CCDREAS);
            htvars.Add("__paramOriginal_CCDMCB", __paramOriginal_CCDMCB);
            htvars.Add("__paramOriginal_CCDMTXT", __paramOriginal_CCDMTXT);
            htvars.Add("__paramOriginal_CCDMDAT", __paramOriginal_CCDMDAT);
            htvars.Add("__paramOriginal_CCDMLST", __paramOriginal_CCDMLST);
            htvars.Add("__paramOriginal_CCDMAMT", __paramOriginal_CCDMAMT);
            htvars.Add("__paramOriginal_CCDCIID", __paramOriginal_CCDCIID);
            htvars.Add("__paramOriginal_CCDC", __paramOriginal_CCDC);
            htvars.Add("__paramOriginal_CCDCI", __paramOriginal_CCDCI);
            htvars.Add("__paramOriginal_CCDCOID", __paramOriginal_CCDCOID);
            htvars.Add("__paramOriginal_CCDCRID", __paramOriginal_CCDCRID);
            htvars.Add("__paramOriginal_CCDCDID", __paramOriginal_CCDCDID);
            htvars.Add("__paramOriginal_CCDLNCT", __paramOriginal_CCDLNCT);
            htvars.Add("__paramOriginal_CCDUPTA", __paramOriginal_CCDUPTA);
            htvars.Add("__paramOriginal_CCDUAMT", __paramOriginal_CCDUAMT);
            // CCDOSTP, CCDDSTP and CCDTSTP, together with CCDID, are the values the filter
            // compares. If any of them differs from the stored row, that row does not match the
            // filter.
            htvars.Add("__paramOriginal_CCDOSTP", __paramOriginal_CCDOSTP);
            htvars.Add("__paramOriginal_CCDDSTP", __paramOriginal_CCDDSTP);
            htvars.Add("__paramOriginal_CCDTSTP", __paramOriginal_CCDTSTP);
            // The out parameter must be assigned before use; the bridge call assigns it again
            // through its own out argument.
            recordsaffected = 0;
            // The filter joins column = key pairs with AND and adds _PUSHDOWN_ = 2 as a literal.
            // The fourth argument is null here, where the insert passes its column-value table.
            // QueryType.delete selects the operation.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_COMMITMENT_CO_DETAIL", " CCDID = __paramOriginal_CCDID   AND   CCDOSTP = __paramOriginal_CCDOSTP   AND   CCDDSTP = __paramOriginal_CCDDSTP   AND   CCDTSTP = __paramOriginal_CCDTSTP   AND   _PUSHDOWN_ = 2 ", htvars, null, QueryType.delete, out recordsaffected);
        }

        /// <summary>
        /// Inserts one detail row of 38 columns, one more than the delete receives (CCDRWID). Two
        /// tables are built: htvars, keyed by bare column name, with date values converted, and
        /// parvars, keyed by __param name, with raw values. Returns the DataTable the bridge
        /// filled, or null when it got no columns.
        /// </summary>
        [StoredProcedureTableName("PJD_DOCUMENT_COMMITMENT_CO_DETAIL")]
        [ StoredProcedureOriginalQuery("CREATE PROCEDURE spAllCommitmentCODetails_INSERT (@CCDID System.Double, @CCDCCID System.Double, @CCDDESC System.String, @CCDUNIT System.Double, @CCDUNCT System.Double, @CCDUNTD System.String, @CCDTAXG System.String, @CCDPTAX System.Double, @CCDTAX System.Double, @CCDAMT System.Double, @CCDJID System.Double, @CCDJOB System.String, @CCDEXTR System.String, @CCDCTCD System.String, @CCDCAT System.String, @CCDREF System.String, @CCDPRDT System.DateTime, @CCDSRC System.String, @CCDSRCN System.String, @CCDREAS System.String, @CCDMCB System.Boolean, @CCDMTXT System.String, @CCDMDAT System.DateTime, @CCDMLST System.String, @CCDMAMT System.Double, @CCDCIID System.Double, @CCDC System.String, @CCDCI System.UInt16, @CCDCOID System.Double, @CCDCRID System.Double, @CCDCDID System.Double, @CCDLNCT System.Double, @CCDUPTA System.Boolean, @CCDUAMT System.Boolean, @CCDOSTP System.String, @CCDDSTP System.DateTime, @CCDTSTP System.DateTime, @CCDRWID System.String) AS INSERT INTO PJD_DOCUMENT_COMMITMENT_CO_DETAIL (CCDID, CCDCCID, CCDDESC, CCDUNIT, CCDUNCT, CCDUNTD, CCDTAXG, CCDPTAX, CCDTAX, CCDAMT, CCDJID, CCDJOB, CCDEXTR, CCDCTCD, CCDCAT, CCDREF, CCDPRDT, CCDSRC, CCDSRCN, CCDREAS, CCDMCB, CCDMTXT, CCDMDAT, CCDMLST, CCDMAMT, CCDCIID, CCDC, CCDCI, CCDCOID, CCDCRID, CCDCDID, CCDLNCT, CCDUPTA, CCDUAMT, CCDOSTP, CCDDSTP, CCDTSTP, CCDRWID) VALUES(@CCDID, @CCDCCID, @CCDDESC, @CCDUNIT, @CCDUNCT, @CCDUNTD, @CCDTAXG, @CCDPTAX, @CCDTAX, @CCDAMT, @CCDJID, @CCDJOB, @CCDEXTR, @CCDCTCD, @CCDCAT, @CCDREF, @CCDPRDT, @CCDSRC, @CCDSRCN, @CCDREAS, @CCDMCB, @CCDMTXT, @CCDMDAT, @CCDMLST, @CCDMAMT, @CCDCIID, @CCDC, @CCDCI, @CCDCOID, @CCDCRID, @CCDCDID, @CCDLNCT, @CCDUPTA, @CCDUAMT, @CCDOSTP, @CCDDSTP, @CCDTSTP, @CCDRWID)") ]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllCommitmentCODetails_INSERT [!Double:CCDID:Default:@CCDID], [!Double:CCDCCID:Default:@CCDCCID], [!String:CCDDESC:Default:@CCDDESC], [!Double:CCDUNIT:Default:@CCDUNIT], [!Double:CCDUNCT:Default:@CCDUNCT], [!String:CCDUNTD:Default:@CCDUNTD], [!String:CCDTAXG:Default:@CCDTAXG], [!Double:CCDPTAX:Default:@CCDPTAX], [!Double:CCDTAX:Default:@CCDTAX], [!Double:CCDAMT:Default:@CCDAMT], [!Double:CCDJID:Default:@CCDJID], [!String:CCDJOB:Default:@CCDJOB], [!String:CCDEXTR:Default:@CCDEXTR], [!String:CCDCTCD:Default:@CCDCTCD], [!String:CCDCAT:Default:@CCDCAT], [!String:CCDREF:Default:@CCDREF], [!DateTime:CCDPRDT:Default:@CCDPRDT], [!String:CCDSRC:Default:@CCDSRC], [!String:CCDSRCN:Default:@CCDSRCN], [!String:CCDREAS:Default:@CCDREAS], [!Boolean:CCDMCB:Default:@CCDMCB], [!String:CCDMTXT:Default:@CCDMTXT], [!DateTime:CCDMDAT:Default:@CCDMDAT], [!String:CCDMLST:Default:@CCDMLST], [!Double:CCDMAMT:Default:@CCDMAMT], [!Double:CCDCIID:Default:@CCDCIID], [!String:CCDC:Default:@CCDC], [!UInt16:CCDCI:Default:@CCDCI], [!Double:CCDCOID:Default:@CCDCOID], [!Double:CCDCRID:Default:@CCDCRID], [!Double:CCDCDID:Default:@CCDCDID], [!Double:CCDLNCT:Default:@CCDLNCT], [!Boolean:CCDUPTA:Default:@CCDUPTA], [!Boolean:CCDUAMT:Default:@CCDUAMT], [!String:CCDOSTP:Default:@CCDOSTP], [!DateTime:CCDDSTP:Default:@CCDDSTP], [!DateTime:CCDTSTP:Default:@CCDTSTP], [!String:CCDRWID:Default:@CCDRWID]") ]
        [StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJD_DOCUMENT_COMMITMENT_CO_DETAIL"}, new string[] {"PJD_DOCUMENT_COMMITMENT_CO_DETAIL"}) ]
        public static  DataTable  spAllCommitmentCODetails_INSERT(System.Double __paramCCDID, System.Double __paramCCDCCID, System.String __paramCCDDESC, System.Double __paramCCDUNIT, System.Double __paramCCDUNCT, System.String __paramCCDUNTD, System.String __paramCCDTAXG, System.Double __paramCCDPTAX, System.Double __paramCCDTAX, System.Double __paramCCDAMT, System.Double __paramCCDJID, System.String __paramCCDJOB, System.String __paramCCDEXTR, System.String __paramCCDCTCD, System.String __paramCCDCAT, System.String __paramCCDREF, System.Object __paramCCDPRDT, System.String __paramCCDSRC, System.String __paramCCDSRCN, System.String __paramCCDREAS, System.Boolean __paramCCDMCB, System.String __paramCCDMTXT, System.Object __paramCCDMDAT, System.String __paramCCDMLST, System.Double __paramCCDMAMT, System.Double __paramCCDCIID, System.String __paramCCDC, System.UInt16 __paramCCDCI, System.Double __paramCCDCOID, System.Double __paramCCDCRID, System.Double __paramCCDCDID, System.Double __paramCCDLNCT, System.Boolean __paramCCDUPTA, System.Boolean __paramCCDUAMT, System.String __paramCCDOSTP, System.Object __paramCCDDSTP, System.Object __paramCCDTSTP, System.String __paramCCDRWID, IDataBridge dbconnection, out System.Int32 recordsaffected)
        {
            // Same guard as the delete: a null bridge throws StoredProcedureException before any
            // conversion runs.
            if (dbconnection == null)
             {
                throw new StoredProcedureException("Bad Connection");
            }
            // Starts at zero and is then overwritten by the bridge's out argument.
            recordsaffected = 0;
            // Keys here are the plain column names, matching the column list in the attribute's
            // INSERT text, not the __param names used in parvars.
            System.Collections.Hashtable htvars = new System.Collections.Hashtable();
            htvars.Add("CCDID", __paramCCDID);
            htvars.Add("CCDCCID", __paramCCDCCID);
            htvars.Add("CCDDESC", __paramCCDDESC);
            htvars.Add("CCDUNIT", __paramCCDUNIT);
            htvars.Add("CCDUNCT", __paramCCDUNCT);
            htvars.Add("CCDUNTD", __paramCCDUNTD);
            htvars.Add("CCDTAXG", __paramCCDTAXG);
            htvars.Add("CCDPTAX", __paramCCDPTAX);
            htvars.Add("CCDTAX", __paramCCDTAX);
            htvars.Add("CCDAMT", __paramCCDAMT);
            htvars.Add("CCDJID", __paramCCDJID);
            htvars.Add("CCDJOB", __paramCCDJOB);
            htvars.Add("CCDEXTR", __paramCCDEXTR);
            htvars.Add("CCDCTCD", __paramCCDCTCD);
            htvars.Add("CCDCAT", __paramCCDCAT);
            htvars.Add("CCDREF", __paramCCDREF);
            // A non-null, non-DBNull value goes through Convert.ToDateTime. A DateTime passes
            // through unchanged, a date string is parsed with the current culture, and a type with
            // no DateTime conversion, such as an int, throws InvalidCastException before anything
            // is sent. Null and DBNull are stored as they are.
            htvars.Add("CCDPRDT", __paramCCDPRDT != null && __paramCCDPRDT.GetType() != typeof(DBNull) ? Convert.ToDateTime(__paramCCDPRDT) : __paramCCDPRDT);
            htvars.Add("CCDSRC", __paramCCDSRC);
            htvars.Add("CCDSRCN", __paramCCDSRCN);
            htvars.Add("CCDREAS", __paramCCDREAS);
            htvars.Add("CCDMCB", __paramCCDMCB);
            htvars.Add("CCDMTXT", __paramCCDMTXT);
            // Same conversion rule as CCDPRDT: convert only when the value is neither null nor
            // DBNull.
            htvars.Add("CCDMDAT", __paramCCDMDAT != null && __paramCCDMDAT.GetType() != typeof(DBNull) ? Convert.ToDateTime(__paramCCDMDAT) : __paramCCDMDAT);
            htvars.Add("CCDMLST", __paramCCDMLST);
            htvars.Add("CCDMAMT", __paramCCDMAMT);
            htvars.Add("CCDCIID", __paramCCDCIID);
            htvars.Add("CCDC", __paramCCDC);
            htvars.Add("CCDCI", __paramCCDCI);
            htvars.Add("CCDCOID", __paramCCDCOID);
            htvars.Add("CCDCRID", __paramCCDCRID);
            htvars.Add("CCDCDID", __paramCCDCDID);
            htvars.Add("CCDLNCT", __paramCCDLNCT);
            htvars.Add("CCDUPTA", __paramCCDUPTA);
            htvars.Add("CCDUAMT", __paramCCDUAMT);
            htvars.Add("CCDOSTP", __paramCCDOSTP);
            // Same rule. An unparseable CCDDSTP string raises FormatException here, so no insert
            // is attempted.
            htvars.Add("CCDDSTP", __paramCCDDSTP != null && __paramCCDDSTP.GetType() != typeof(DBNull) ? Convert.ToDateTime(__paramCCDDSTP) : __paramCCDDSTP);
            // Same rule for CCDTSTP, the last of the four date columns converted this way.
            htvars.Add("CCDTSTP", __paramCCDTSTP != null && __paramCCDTSTP.GetType() != typeof(DBNull) ? Convert.ToDateTime(__paramCCDTSTP) : __paramCCDTSTP);
            htvars.Add("CCDRWID", __paramCCDRWID);
            // parvars holds the raw, unconverted arguments under their __param names and is passed
            // as the third argument, the slot where the delete passes its filter values.
            System.Collections.Hashtable parvars = new System.Collections.Hashtable();
            // Every argument appears in both tables, so a new column needs an entry in each, with
            // matching names on both sides.
            parvars.Add("__paramCCDID", __paramCCDID);
            parvars.Add("__paramCCDCCID", __paramCCDCCID);
            parvars.Add("__paramCCDDESC", __paramCCDDESC);
            parvars.Add("__paramCCDUNIT", __paramCCDUNIT);
            parvars.Add("__paramCCDUNCT", __paramCCDUNCT);
            parvars.Add("__paramCCDUNTD", __paramCCDUNTD);
            parvars.Add("__paramCCDTAXG", __paramCCDTAXG);
            parvars.Add("__paramCCDPTAX", __paramCCDPTAX);
            parvars.Add("__paramCCDTAX", __paramCCDTAX);
            parvars.Add("__paramCCDAMT", __paramCCDAMT);
            parvars.Add("__paramCCDJID", __paramCCDJID);
            parvars.Add("__paramCCDJOB", __paramCCDJOB);
            parvars.Add("__paramCCDEXTR", __paramCCDEXTR);
            parvars.Add("__paramCCDCTCD", __paramCCDCTCD);
            parvars.Add("__paramCCDCAT", __paramCCDCAT);
            parvars.Add("__paramCCDREF", __paramCCDREF);
            parvars.Add("__paramCCDPRDT", __paramCCDPRDT);
            parvars.Add("__paramCCDSRC", __paramCCDSRC);
            parvars.Add("__paramCCDSRCN", __paramCCDSRCN);
            parvars.Add("__paramCCDREAS", __paramCCDREAS);
            parvars.Add("__paramCCDMCB", __paramCCDMCB);
            parvars.Add("__paramCCDMTXT", __paramCCDMTXT);
            parvars.Add("__paramCCDMDAT", __paramCCDMDAT);
            parvars.Add("__paramCCDMLST", __paramCCDMLST);
            parvars.Add("__paramCCDMAMT", __paramCCDMAMT);
            parvars.Add("__paramCCDCIID", __paramCCDCIID);
            parvars.Add("__paramCCDC", __paramCCDC);
            parvars.Add("__paramCCDCI", __paramCCDCI);
            parvars.Add("__paramCCDCOID", __paramCCDCOID);
            parvars.Add("__paramCCDCRID", __paramCCDCRID);
            parvars.Add("__paramCCDCDID", __paramCCDCDID);
            parvars.Add("__paramCCDLNCT", __paramCCDLNCT);
            parvars.Add("__paramCCDUPTA", __paramCCDUPTA);
            parvars.Add("__paramCCDUAMT", __paramCCDUAMT);
            parvars.Add("__paramCCDOSTP", __paramCCDOSTP);
            parvars.Add("__paramCCDDSTP", __paramCCDDSTP);
            parvars.Add("__paramCCDTSTP", __paramCCDTSTP);
            parvars.Add("__paramCCDRWID", __paramCCDRWID);
            // An empty table is created here and passed to the bridge, which may fill it. Its
            // column count then decides the return value.
            DataTable tempret;
            tempret = new DataTable();
            // The filter string is empty because an insert has no row condition. QueryType.insert
            // selects the operation, and recordsaffected receives the bridge's count.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_COMMITMENT_CO_DETAIL", "", parvars, htvars, QueryType.insert, tempret, out recordsaffected);
            // A table with zero columns is treated as no result, so callers must be ready for null
            // rather than an empty DataTable.
            if (tempret.Columns.Count > 0)
            {
                return tempret;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the correspondence log rows whose CJOB equals the given job id and whose
        /// _PUSHDOWN_ equals 2, wrapped in a new DataSet. recordsaffected is set to the number of
        /// rows returned.
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spCorrespondenceLogsForJob [!Double:jobID:Default:@jobID]") ]
        [StoredProcedureTableName("PJC_CORRESPONDENCE_CORRESPONDENCE_LOG")]
        [StoredProcedureAliasInformation(new string[] {"*"}, new string[] {"*"}, new string[] {"PJC_CORRESPONDENCE_CORRESPONDENCE_LOG"}, new string[] {"PJC_CORRESPONDENCE_CORRESPONDENCE_LOG"}) ]
        [ StoredProcedureOriginalQuery("CREATE PROCEDURE spCorrespondenceLogsForJob (@jobID System.Double) AS SELECT * FROM PJC_CORRESPONDENCE_CORRESPONDENCE_LOG WHERE CJOB=@jobID and _PUSHDOWN_=2") ]
        [StoredProcedureColumns(new string[] { "*" }) ]
        public static  DataSet  spCorrespondenceLogsForJob(System.Double __paramjobID, IDataBridge dbconnection, out System.Int32 recordsaffected)
        {
            // Guard matches the other methods: a null bridge throws before the DataSet is created.
            if (dbconnection == null)
             {
                throw new StoredProcedureException("Bad Connection");
            }
            // A new DataSet is made on each call, so callers own the result and nothing is cached
            // between calls.
            System.Data.DataSet tempdataset = new System.Data.DataSet();
            // The columns, order and alias containers are passed empty; this method adds nothing
            // to them.
            System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
            System.Collections.Hashtable htvars = new System.Collections.Hashtable();
            // The key __paramjobID must match the token in the filter string passed to
            // ExecuteScan.
            htvars.Add("__paramjobID", __paramjobID);
            System.Collections.Hashtable ordervars = new System.Collections.Hashtable();
            System.Collections.Hashtable aliasvar = new System.Collections.Hashtable();
            // Stays 0 if no table comes back.
            recordsaffected = 0;
            DataTable temptable = null;
            // Scans with the CJOB and _PUSHDOWN_ filter under LockAction.rowlock, with an empty
            // final string argument.
            temptable = dbconnection.ExecuteScan("PJC_CORRESPONDENCE_CORRESPONDENCE_LOG", " CJOB = __paramjobID   AND   _PUSHDOWN_ = 2 ", htvars, ordervars, columns, aliasvar, LockAction.rowlock, "");
            tempdataset.Tables.Add(temptable);
            // Only when a table was returned are its view sort and row count read. For example, 12
            // returned rows give recordsaffected 12.
            if (temptable != null)
            {
                // An empty Sort string removes any sort from the default view, so the view lists
                // rows in table order.
                tempdataset.Tables[0].DefaultView.Sort = "";
                recordsaffected = tempdataset.Tables[0].Rows.Count;
            }
            return tempdataset;
        }

        /// <summary>
        /// Returns every row of the correspondence log table with no filter and no parameters.
        /// Otherwise it follows the same steps as spCorrespondenceLogsForJob.
        /// </summary>
        [ StoredProcedureOriginalQuery("CREATE PROCEDURE spAllCorrespondenceLogs () AS SELECT * FROM PJC_CORRESPONDENCE_CORRESPONDENCE_LOG") ]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllCorrespondenceLogs ") ]
        [StoredProcedureAliasInformation(new string[] {"*"}, new string[] {"*"}, new string[] {"PJC_CORRESPONDENCE_CORRESPONDENCE_LOG"}, new string[] {"PJC_CORRESPONDENCE_CORRESPONDENCE_LOG"}) ]
        [StoredProcedureColumns(new string[] { "*" }) ]
        [StoredProcedureTableName("PJC_CORRESPONDENCE_CORRESPONDENCE_LOG")]
        public static  DataSet  spAllCorrespondenceLogs(IDataBridge dbconnection, out System.Int32 recordsaffected)
        {
            // A null bridge throws StoredProcedureException("Bad Connection"), as in the other
            // three methods.
            if (dbconnection == null)
             {
                throw new StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet tempdataset = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
            // htvars stays empty because the empty filter string names no parameters.
            System.Collections.Hashtable htvars = new System.Collections.Hashtable();
            System.Collections.Hashtable ordervars = new System.Collections.Hashtable();
            System.Collections.Hashtable aliasvar = new System.Collections.Hashtable();
            recordsaffected = 0;
            DataTable temptable = null;
            // An empty filter gives no row condition, so unlike the per-job scan, no _PUSHDOWN_ =
            // 2 term limits the rows.
            temptable = dbconnection.ExecuteScan("PJC_CORRESPONDENCE_CORRESPONDENCE_LOG", "", htvars, ordervars, columns, aliasvar, LockAction.rowlock, "");
            // The scanned table becomes the only table in the DataSet, which is why the code below
            // addresses it as Tables[0].
            tempdataset.Tables.Add(temptable);
            if (temptable != null)
            {
                tempdataset.Tables[0].DefaultView.Sort = "";
                // recordsaffected equals the row count of the returned table, for example 0 when
                // the log table holds no rows.
                recordsaffected = tempdataset.Tables[0].Rows.Count;
            }
            return tempdataset;
        }
    }
}
