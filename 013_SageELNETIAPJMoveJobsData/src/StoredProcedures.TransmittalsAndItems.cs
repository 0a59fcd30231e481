/*
 * Writes rows into the transmittal table and the transmittal item table, reads and deletes item
 * rows, all through an IDataBridge connection instead of running SQL directly. Each method mirrors
 * the query text in its StoredProcedureOriginalQuery attribute. Each packs its arguments into
 * Hashtables and makes one bridge call: ExecuteNonQuery for INSERT and DELETE, ExecuteScan for
 * SELECT. Insert methods build two maps from the same arguments, one keyed by column name for the
 * values to write and one keyed by "__param" names, and return whatever result table the bridge
 * fills. Read methods wrap the scanned table in a DataSet and report its row count through
 * recordsaffected.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.PJMoveJobsData
{
	public partial class StoredProcedures
	{
        /// <summary>
        /// Inserts one row into PJD_DOCUMENT_TRANSMITTAL, one value per column named in the
        /// attribute's INSERT list, in the same order. The four date arguments are typed object so
        /// a caller can pass null or DBNull for an empty date. It returns the DataTable the bridge
        /// fills during the insert, or null when the bridge added no columns to it. The count of
        /// written rows comes back through recordsaffected.
        /// </summary>
        [StoredProcedureCallAttribute(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllTransmittals_INSERT [!Double:TID:Default:@TID], [!Double:TJOB:Default:@TJOB], [!String:TNUM:Default:@TNUM], [!DateTime:TTDATE:Default:@TTDATE], [!String:TURGEN:Default:@TURGEN], [!String:TSUB:Default:@TSUB], [!Boolean:TATTACH:Default:@TATTACH], [!Boolean:TCOVER:Default:@TCOVER], [!String:TVIA:Default:@TVIA], [!Boolean:TSHOP:Default:@TSHOP], [!Boolean:TPRINT:Default:@TPRINT], [!Boolean:TPLANS:Default:@TPLANS], [!Boolean:TSAMPLE:Default:@TSAMPLE], [!Boolean:TSPEC:Default:@TSPEC], [!Boolean:TLETTER:Default:@TLETTER], [!Boolean:TCO:Default:@TCO], [!Boolean:TOTHR:Default:@TOTHR], [!String:TOTHER:Default:@TOTHER], [!Boolean:TFORAPP:Default:@TFORAPP], [!Boolean:TAPPAS:Default:@TAPPAS], [!Boolean:TRESUB:Default:@TRESUB], [!Byte:TCOPIES:Default:@TCOPIES], [!Boolean:TFORUSE:Default:@TFORUSE], [!Boolean:TAPPNOT:Default:@TAPPNOT], [!Boolean:TASREQ:Default:@TASREQ], [!Boolean:TRET:Default:@TRET], [!Boolean:TSUBMIT:Default:@TSUBMIT], [!Byte:TCDIST:Default:@TCDIST], [!Boolean:TREVCOM:Default:@TREVCOM], [!Boolean:TPRRET:Default:@TPRRET], [!Boolean:TRETN:Default:@TRETN], [!Byte:TRETPNT:Default:@TRETPNT], [!Boolean:TFBIDS:Default:@TFBIDS], [!DateTime:TBIDDUE:Default:@TBIDDUE], [!Boolean:TOTHRD:Default:@TOTHRD], [!String:TOTHRES:Default:@TOTHRES], [!String:TREMARK:Default:@TREMARK], [!String:TTO:Default:@TTO], [!String:TCC:Default:@TCC], [!String:TOPSTP:Default:@TOPSTP], [!DateTime:TDTSTP:Default:@TDTSTP], [!DateTime:TTMSTP:Default:@TTMSTP], [!String:TRWID:Default:@TRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
        [StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJD_DOCUMENT_TRANSMITTAL"}, new string[] {"PJD_DOCUMENT_TRANSMITTAL"})]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spAllTransmittals_INSERT (@TID System.Double, @TJOB System.Double, @TNUM System.String, @TTDATE System.DateTime, @TURGEN System.String, @TSUB System.String, @TATTACH System.Boolean, @TCOVER System.Boolean, @TVIA System.String, @TSHOP System.Boolean, @TPRINT System.Boolean, @TPLANS System.Boolean, @TSAMPLE System.Boolean, @TSPEC System.Boolean, @TLETTER System.Boolean, @TCO System.Boolean, @TOTHR System.Boolean, @TOTHER System.String, @TFORAPP System.Boolean, @TAPPAS System.Boolean, @TRESUB System.Boolean, @TCOPIES System.Byte, @TFORUSE System.Boolean, @TAPPNOT System.Boolean, @TASREQ System.Boolean, @TRET System.Boolean, @TSUBMIT System.Boolean, @TCDIST System.Byte, @TREVCOM System.Boolean, @TPRRET System.Boolean, @TRETN System.Boolean, @TRETPNT System.Byte, @TFBIDS System.Boolean, @TBIDDUE System.DateTime, @TOTHRD System.Boolean, @TOTHRES System.String, @TREMARK System.String, @TTO System.String, @TCC System.String, @TOPSTP System.String, @TDTSTP System.DateTime, @TTMSTP System.DateTime, @TRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJD_DOCUMENT_TRANSMITTAL (TID, TJOB, TNUM, TTDATE, TURGEN, TSUB, TATTACH, TCOVER, TVIA, TSHOP, TPRINT, TPLANS, TSAMPLE, TSPEC, TLETTER, TCO, TOTHR, TOTHER, TFORAPP, TAPPAS, TRESUB, TCOPIES, TFORUSE, TAPPNOT, TASREQ, TRET, TSUBMIT, TCDIST, TREVCOM, TPRRET, TRETN, TRETPNT, TFBIDS, TBIDDUE, TOTHRD, TOTHRES, TREMARK, TTO, TCC, TOPSTP, TDTSTP, TTMSTP, TRWID, __NOTES__, __LINKS__) VALUES(@TID, @TJOB, @TNUM, @TTDATE, @TURGEN, @TSUB, @TATTACH, @TCOVER, @TVIA, @TSHOP, @TPRINT, @TPLANS, @TSAMPLE, @TSPEC, @TLETTER, @TCO, @TOTHR, @TOTHER, @TFORAPP, @TAPPAS, @TRESUB, @TCOPIES, @TFORUSE, @TAPPNOT, @TASREQ, @TRET, @TSUBMIT, @TCDIST, @TREVCOM, @TPRRET, @TRETN, @TRETPNT, @TFBIDS, @TBIDDUE, @TOTHRD, @TOTHRES, @TREMARK, @TTO, @TCC, @TOPSTP, @TDTSTP, @TTMSTP, @TRWID, @__NOTES__, @__LINKS__)")]
        [StoredProcedureTableName("PJD_DOCUMENT_TRANSMITTAL")]

		public static System.Data.DataTable spAllTransmittals_INSERT(
			double __paramTID,
			double __paramTJOB,
			string __paramTNUM,
			object __paramTTDATE,
			string __paramTURGEN,
			string __paramTSUB,
			bool __paramTATTACH,
			bool __paramTCOVER,
			string __paramTVIA,
			bool __paramTSHOP,
			bool __paramTPRINT,
			bool __paramTPLANS,
			bool __paramTSAMPLE,
			bool __paramTSPEC,
			bool __paramTLETTER,
			bool __paramTCO,
			bool __paramTOTHR,
			string __paramTOTHER,
			bool __paramTFORAPP,
			bool __paramTAPPAS,
			bool __paramTRESUB,
			byte __paramTCOPIES,
			bool __paramTFORUSE,
			bool __paramTAPPNOT,
			bool __paramTASREQ,
			bool __paramTRET,
			bool __paramTSUBMIT,
			byte __paramTCDIST,
			bool __paramTREVCOM,
			bool __paramTPRRET,
			bool __paramTRETN,
			byte __paramTRETPNT,
			bool __paramTFBIDS,
			object __paramTBIDDUE,
			bool __paramTOTHRD,
			string __paramTOTHRES,
			string __paramTREMARK,
			string __paramTTO,
			string __paramTCC,
			string __paramTOPSTP,
			object __paramTDTSTP,
			object __paramTTMSTP,
			string __paramTRWID,
			string __param__NOTES__,
			string __param__LINKS__,
			IDataBridge dbconnection,
			out int recordsaffected)
		{
			// A null bridge fails at once with StoredProcedureException, before any map is built
			// or anything is written.
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}

			// The out parameter gets a defined zero first; the bridge call below receives it as
			// out and sets the final count.
			recordsaffected=0;

			// Keys here are the table's column names and values are what gets written, so each key
			// must match a column in PJD_DOCUMENT_TRANSMITTAL. Hashtable.Add throws on a repeated
			// key, so every column can appear only once.
			Hashtable columnPosition= new Hashtable
				();
			columnPosition.Add("TID", __paramTID);
			columnPosition.Add("TJOB", __paramTJOB);
			columnPosition.Add("TNUM", __paramTNUM);
			// Null and DBNull pass through unchanged, so the column is written empty. Any other
			// value goes through Convert.ToDateTime: a DateTime comes back as it is, a string is
			// parsed with the current culture, and a type that cannot convert throws before the
			// bridge is called, so nothing is inserted.
			columnPosition.Add("TTDATE", (__paramTTDATE == null || __paramTTDATE is System.DBNull) ? __paramTTDATE : System.Convert.ToDateTime(__paramTTDATE));
			columnPosition.Add("TURGEN", __paramTURGEN);
			columnPosition.Add("TSUB", __paramTSUB);
			columnPosition.Add("TATTACH", __paramTATTACH);
			columnPosition.Add("TCOVER", __paramTCOVER);
			columnPosition.Add("TVIA", __paramTVIA);
			columnPosition.Add("TSHOP", __paramTSHOP);
			columnPosition.Add("TPRINT", __paramTPRINT);
			columnPosition.Add("TPLANS", __paramTPLANS);
			columnPosition.Add("TSAMPLE", __paramTSAMPLE);
			columnPosition.Add("TSPEC", __paramTSPEC);
			columnPosition.Add("TLETTER", __paramTLETTER);
			columnPosition.Add("TCO", __paramTCO);
			columnPosition.Add("TOTHR", __paramTOTHR);
			columnPosition.Add("TOTHER", __paramTOTHER);
			columnPosition.Add("TFORAPP", __paramTFORAPP);
			columnPosition.Add("TAPPAS", __paramTAPPAS);
			columnPosition.Add("TRESUB", __paramTRESUB);
			// The byte arguments go in as bytes, so a count above 255 has to be rejected by the
			// caller; the byte type cannot hold it.
			columnPosition.Add("TCOPIES", __paramTCOPIES);
			columnPosition.Add("TFORUSE", __paramTFORUSE);
			columnPosition.Add("TAPPNOT", __paramTAPPNOT);
			columnPosition.Add("TASREQ", __paramTASREQ);
			columnPosition.Add("TRET", __paramTRET);
			columnPosition.Add("TSUBMIT", __paramTSUBMIT);
			columnPosition.Add("TCDIST", __paramTCDIST);
			columnPosition.Add("TREVCOM", __paramTREVCOM);
			columnPosition.Add("TPRRET", __paramTPRRET);
			columnPosition.Add("TRETN", __paramTRETN);
			columnPosition.Add("TRETPNT", __paramTRETPNT);
			columnPosition.Add("TFBIDS", __paramTFBIDS);
			// Same null and DBNull rule as the first date column: an absent bid-due value stays
			// absent, and anything else must convert to a DateTime or the call fails before the
			// write.
			columnPosition.Add("TBIDDUE", (__paramTBIDDUE == null || __paramTBIDDUE is System.DBNull) ? __paramTBIDDUE : System.Convert.ToDateTime(__paramTBIDDUE));
			columnPosition.Add("TOTHRD", __paramTOTHRD);
			columnPosition.Add("TOTHRES", __paramTOTHRES);
			columnPosition.Add("TREMARK", __paramTREMARK);
			columnPosition.Add("TTO", __paramTTO);
			columnPosition.Add("TCC", __paramTCC);
			columnPosition.Add("TOPSTP", __paramTOPSTP);
			// The two stamp columns follow the same date rule. Each is converted on its own, so
			// one can be empty while the other is set.
			columnPosition.Add("TDTSTP", (__paramTDTSTP == null || __paramTDTSTP is System.DBNull) ? __paramTDTSTP : System.Convert.ToDateTime(__paramTDTSTP));
			columnPosition.Add("TTMSTP", (__paramTTMSTP == null || __paramTTMSTP is System.DBNull) ? __paramTTMSTP : System.Convert.ToDateTime(__paramTTMSTP));
			columnPosition.Add("TRWID", __paramTRWID);
			columnPosition.Add("__NOTES__", __param__NOTES__);
			columnPosition.Add("__LINKS__", __param__LINKS__);

			// This second map holds the raw arguments under "__param"-prefixed names. The date
			// values are stored unconverted here, unlike in columnPosition. The insert passes an
			// empty filter, so nothing in this method refers to these names, but the bridge
			// receives both maps.
			Hashtable parameters=new Hashtable();
			parameters.Add("__paramTID", __paramTID);
			parameters.Add("__paramTJOB", __paramTJOB);
			parameters.Add("__paramTNUM", __paramTNUM);
			parameters.Add("__paramTTDATE", __paramTTDATE);
			parameters.Add("__paramTURGEN", __paramTURGEN);
			parameters.Add("__paramTSUB", __paramTSUB);
			parameters.Add("__paramTATTACH", __paramTATTACH);
			parameters.Add("__paramTCOVER", __paramTCOVER);
			parameters.Add("__paramTVIA", __paramTVIA);
			parameters.Add("__paramTSHOP", __paramTSHOP);
			parameters.Add("__paramTPRINT", __paramTPRINT);
			parameters.Add("__paramTPLANS", __paramTPLANS);
			parameters.Add("__paramTSAMPLE", __paramTSAMPLE);
			parameters.Add("__paramTSPEC", __paramTSPEC);
			parameters.Add("__paramTLETTER", __paramTLETTER);
			parameters.Add("__paramTCO", __paramTCO);
			parameters.Add("__paramTOTHR", __paramTOTHR);
			parameters.Add("__paramTOTHER", __paramTOTHER);
			parameters.Add("__paramTFORAPP", __paramTFORAPP);
			parameters.Add("__paramTAPPAS", __paramTAPPAS);
			parameters.Add("__paramTRESUB", __paramTRESUB);
			parameters.Add("__paramTCOPIES", __paramTCOPIES);
			parameters.Add("__paramTFORUSE", __paramTFORUSE);
			parameters.Add("__paramTAPPNOT", __paramTAPPNOT);
			parameters.Add("__paramTASREQ", __paramTASREQ);
			parameters.Add("__paramTRET", __paramTRET);
			parameters.Add("__paramTSUBMIT", __paramTSUBMIT);
			parameters.Add("__paramTCDIST", __paramTCDIST);
			parameters.Add("__paramTREVCOM", __paramTREVCOM);
			parameters.Add("__paramTPRRET", __paramTPRRET);
			parameters.Add("__paramTRETN", __paramTRETN);
			parameters.Add("__paramTRETPNT", __paramTRETPNT);
			parameters.Add("__paramTFBIDS", __paramTFBIDS);
			parameters.Add("__paramTBIDDUE", __paramTBIDDUE);
			parameters.Add("__paramTOTHRD", __paramTOTHRD);
			parameters.Add("__paramTOTHRES", __paramTOTHRES);
			parameters.Add("__paramTREMARK", __paramTREMARK);
			parameters.Add("__paramTTO", __paramTTO);
			parameters.Add("__paramTCC", __paramTCC);
			parameters.Add("__paramTOPSTP", __paramTOPSTP);
			parameters.Add("__paramTDTSTP", __paramTDTSTP);
			parameters.Add("__paramTTMSTP", __paramTTMSTP);
			parameters.Add("__paramTRWID", __paramTRWID);
			parameters.Add("__param__NOTES__", __param__NOTES__);
			parameters.Add("__param__LINKS__", __param__LINKS__);

			// Starts empty. Its column count after the call is the only signal used to decide
			// between returning a table and returning null.
			System.Data.DataTable results=new DataTable();

			// One INSERT through the bridge, which receives the table name, the empty filter, both
			// maps and the result table, and sets recordsaffected.
			dbconnection.ExecuteNonQuery("PJD_DOCUMENT_TRANSMITTAL", "", parameters, columnPosition, Sage.Data.ELNETIA.QueryType.INSERT, results, out recordsaffected);
			
			// When the bridge put no columns into results, callers get null rather than an empty
			// table, so they must check for null before reading it.
			if (results.Columns.Count == 0)
			{	
				return null;
			}
			else
			{
				return results;
			}
		}

        /// <summary>
        /// Reads every column of the item rows whose TIID equals the given transmittal ID and whose
        /// _PUSHDOWN_ column equals 2. The rows come back in a DataSet whose first table holds
        /// them, and recordsaffected is set to how many rows were read, not to a count of changed
        /// rows.
        /// </summary>
        [StoredProcedureTableName("PJD_DOCUMENT_TRANSMITTAL_ITEM")]
        [StoredProcedureColumns(new string[] {"*"})]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spTransmittalItemsForTransmittal (@transmittalID System.Double) AS SELECT * FROM PJD_DOCUMENT_TRANSMITTAL_ITEM WHERE TIID=@transmittalID and _PUSHDOWN_=2")]
        [StoredProcedureCallAttribute(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spTransmittalItemsForTransmittal [!Double:transmittalID:Default:@transmittalID]")]
        [StoredProcedureAliasInformation(new string[] {"*"}, new string[] {"*"}, new string[] {"PJD_DOCUMENT_TRANSMITTAL_ITEM"}, new string[] {"PJD_DOCUMENT_TRANSMITTAL_ITEM"})]

		public static System.Data.DataSet spTransmittalItemsForTransmittal(
			double __paramtransmittalID,
			IDataBridge dbconnection,
			out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}

			// The DataSet is the return value. Its first table is the scan result added below.
			System.Data.DataSet returnValue = new DataSet();

			// Empty name, alias and position collections are passed to ExecuteScan because this
			// read joins nothing and renames nothing.
			StringCollection tableNames = new StringCollection();

			Hashtable tableAlias= new Hashtable();

			Hashtable parameters=new Hashtable();
			// The key must match, character for character, the placeholder used in the filter text
			// below; the bridge finds the value under that name.
			parameters.Add("__paramtransmittalID", __paramtransmittalID);

			Hashtable columnPosition= new Hashtable();

			// Out Parameters are set to default values

			recordsaffected=0;

			// Set to null first so the variable has a value before the scan result is assigned.
			System.Data.DataTable dataTable= null;

			// The filter is plain text with __paramtransmittalID as a placeholder resolved from
			// the parameters map. For example, an ID of 15 selects rows where TIID = 15 and
			// _PUSHDOWN_ = 2. LockAction.NONE and an empty final argument are passed unchanged on
			// every read in this class.
			dataTable = dbconnection.ExecuteScan("PJD_DOCUMENT_TRANSMITTAL_ITEM", " TIID = __paramtransmittalID " +
							"  AND " + 
						" _PUSHDOWN_ = 2 ", parameters, columnPosition, tableNames, tableAlias, LockAction.NONE, "");

			// The scan result becomes Tables[0], which the count below reads.
			returnValue.Tables.Add(dataTable);

			// When the scan gave a table, its default view gets an empty sort, so it keeps the row
			// order returned, and the row count becomes the out value; otherwise the count stays
			// zero.
			if (dataTable != null)
			{
				returnValue.Tables[0].DefaultView.Sort = "";
				recordsaffected =returnValue.Tables[0].Rows.Count;
			}

			return returnValue;

		}
		
        /// <summary>
        /// Reads every row of PJD_DOCUMENT_TRANSMITTAL_ITEM with no filter, including the
        /// _PUSHDOWN_ value that the per-transmittal read requires to be 2. The result shape and
        /// the meaning of recordsaffected match the filtered read above.
        /// </summary>
        [StoredProcedureAliasInformation(new string[] {"*"}, new string[] {"*"}, new string[] {"PJD_DOCUMENT_TRANSMITTAL_ITEM"}, new string[] {"PJD_DOCUMENT_TRANSMITTAL_ITEM"})]
        [StoredProcedureCallAttribute(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllTransmittalItems ")]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spAllTransmittalItems() AS SELECT * FROM PJD_DOCUMENT_TRANSMITTAL_ITEM")]
        [StoredProcedureColumns(new string[] {"*"})]
        [StoredProcedureTableName("PJD_DOCUMENT_TRANSMITTAL_ITEM")]

		public static System.Data.DataSet spAllTransmittalItems(
			IDataBridge dbconnection,
			out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}

			System.Data.DataSet returnValue = new DataSet();

			StringCollection tableNames = new StringCollection();

			Hashtable tableAlias= new Hashtable();

			// The parameter map stays empty because the empty filter below has no placeholders to
			// resolve.
			Hashtable parameters=new Hashtable();

			Hashtable columnPosition= new Hashtable();

			// Out Parameters are set to default values

			recordsaffected=0;

			System.Data.DataTable dataTable= null;

			// An empty filter string makes the scan cover the whole table.
			dataTable = dbconnection.ExecuteScan("PJD_DOCUMENT_TRANSMITTAL_ITEM", "", parameters, columnPosition, tableNames, tableAlias, LockAction.NONE, "");

			returnValue.Tables.Add(dataTable);

			// Same handling as the filtered read: an empty sort on the view, then the row count as
			// the out value.
			if (dataTable != null)
			{
				returnValue.Tables[0].DefaultView.Sort = "";
				recordsaffected =returnValue.Tables[0].Rows.Count;
			}

			return returnValue;

		}

        /// <summary>
        /// Deletes item rows that match a row's original values. The caller passes the values as
        /// they were read, so a row whose stamps have since changed no longer matches and is left
        /// in place. The number of rows removed comes back through recordsaffected, and nothing
        /// else is returned.
        /// </summary>
        [StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJD_DOCUMENT_TRANSMITTAL_ITEM"}, new string[] {"PJD_DOCUMENT_TRANSMITTAL_ITEM"})]
        [StoredProcedureCallAttribute(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllTransmittalItems_DELETE [!Double:TIID:Original:@Original_TIID], [!Double:TITMNUM:Original:@Original_TITMNUM], [!Int16:TDOCTPE:Original:@Original_TDOCTPE], [!Byte:TICOPY:Original:@Original_TICOPY], [!DateTime:TIDATE:Original:@Original_TIDATE], [!String:TITMID:Original:@Original_TITMID], [!String:TIDESC:Original:@Original_TIDESC], [!Boolean:TIPRINT:Original:@Original_TIPRINT], [!Double:TIDOCID:Original:@Original_TIDOCID], [!String:TITUDOC:Original:@Original_TITUDOC], [!String:TIOPSTP:Original:@Original_TIOPSTP], [!DateTime:TIDTSTP:Original:@Original_TIDTSTP], [!DateTime:TITMSTP:Original:@Original_TITMSTP]")]
        [StoredProcedureTableName("PJD_DOCUMENT_TRANSMITTAL_ITEM")]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spAllTransmittalItems_DELETE (@Original_TIID System.Double, @Original_TITMNUM System.Double, @Original_TDOCTPE System.Int16, @Original_TICOPY System.Byte, @Original_TIDATE System.DateTime, @Original_TITMID System.String, @Original_TIDESC System.String, @Original_TIPRINT System.Boolean, @Original_TIDOCID System.Double, @Original_TITUDOC System.String, @Original_TIOPSTP System.String, @Original_TIDTSTP System.DateTime, @Original_TITMSTP System.DateTime) AS DELETE FROM PJD_DOCUMENT_TRANSMITTAL_ITEM WHERE TIID=@Original_TIID and TITMNUM=@Original_TITMNUM and TIOPSTP=@Original_TIOPSTP and TIDTSTP=@Original_TIDTSTP and TITMSTP=@Original_TITMSTP and _PUSHDOWN_=2")]

		public static void spAllTransmittalItems_DELETE(
			double __paramOriginal_TIID,
			double __paramOriginal_TITMNUM,
			short __paramOriginal_TDOCTPE,
			byte __paramOriginal_TICOPY,
			object __paramOriginal_TIDATE,
			string __paramOriginal_TITMID,
			string __paramOriginal_TIDESC,
			bool __paramOriginal_TIPRINT,
			double __paramOriginal_TIDOCID,
			string __paramOriginal_TITUDOC,
			string __paramOriginal_TIOPSTP,
			object __paramOriginal_TIDTSTP,
			object __paramOriginal_TITMSTP,
			IDataBridge dbconnection,
			out int recordsaffected)
		{
			// A null bridge throws before any parameter is collected.
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}

			// All thirteen original values are placed in the map, each under its "__param" name,
			// whether or not the filter text uses it.
			Hashtable parameters=new Hashtable();
			parameters.Add("__paramOriginal_TIID", __paramOriginal_TIID);
			parameters.Add("__paramOriginal_TITMNUM", __paramOriginal_TITMNUM);
			parameters.Add("__paramOriginal_TDOCTPE", __paramOriginal_TDOCTPE);
			parameters.Add("__paramOriginal_TICOPY", __paramOriginal_TICOPY);
			parameters.Add("__paramOriginal_TIDATE", __paramOriginal_TIDATE);
			parameters.Add("__paramOriginal_TITMID", __paramOriginal_TITMID);
			parameters.Add("__paramOriginal_TIDESC", __paramOriginal_TIDESC);
			parameters.Add("__paramOriginal_TIPRINT", __paramOriginal_TIPRINT);
			parameters.Add("__paramOriginal_TIDOCID", __paramOriginal_TIDOCID);
			parameters.Add("__paramOriginal_TITUDOC", __paramOriginal_TITUDOC);
			parameters.Add("__paramOriginal_TIOPSTP", __paramOriginal_TIOPSTP);
			parameters.Add("__paramOriginal_TIDTSTP", __paramOriginal_TIDTSTP);
			parameters.Add("__paramOriginal_TITMSTP", __paramOriginal_TITMSTP);

			// Starts at zero; the bridge call below sets the real count of deleted rows.
			recordsaffected=0;


			// The filter matches on five values only: TIID, TITMNUM and the three stamp columns,
			// plus _PUSHDOWN_ = 2. Each placeholder must exactly match a key in the parameters
			// map. Passing null as the column map fits a delete, which writes no column values.
			// Zero rows matched gives recordsaffected = 0 and no exception.
			dbconnection.ExecuteNonQuery("PJD_DOCUMENT_TRANSMITTAL_ITEM", " TIID = __paramOriginal_TIID " +
													"  AND " + 
												" TITMNUM = __paramOriginal_TITMNUM " +
													"  AND " +
												" TIOPSTP = __paramOriginal_TIOPSTP " +
													"  AND " +
												" TIDTSTP = __paramOriginal_TIDTSTP " +
													"  AND " +
												" TITMSTP = __paramOriginal_TITMSTP " +
													"  AND " +
												" _PUSHDOWN_ = 2 ", parameters, null, Sage.Data.ELNETIA.QueryType.DELETE, out recordsaffected);
			
		}

        /// <summary>
        /// Inserts one row into PJD_DOCUMENT_TRANSMITTAL_ITEM, following the same steps as the
        /// transmittal insert above. Three date-typed arguments take object, so null or DBNull can
        /// stand for an empty date. It returns the bridge-filled result table, or null when that
        /// table has no columns, and reports the written count through recordsaffected.
        /// </summary>
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spAllTransmittalItems_INSERT (@TIID System.Double, @TITMNUM System.Double, @TDOCTPE System.Int16, @TICOPY System.Byte, @TIDATE System.DateTime, @TITMID System.String, @TIDESC System.String, @TIPRINT System.Boolean, @TIDOCID System.Double, @TITUDOC System.String, @TIOPSTP System.String, @TIDTSTP System.DateTime, @TITMSTP System.DateTime, @TIRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJD_DOCUMENT_TRANSMITTAL_ITEM (TIID, TITMNUM, TDOCTPE, TICOPY, TIDATE, TITMID, TIDESC, TIPRINT, TIDOCID, TITUDOC, TIOPSTP, TIDTSTP, TITMSTP, TIRWID, __NOTES__, __LINKS__) VALUES(@TIID, @TITMNUM, @TDOCTPE, @TICOPY, @TIDATE, @TITMID, @TIDESC, @TIPRINT, @TIDOCID, @TITUDOC, @TIOPSTP, @TIDTSTP, @TITMSTP, @TIRWID, @__NOTES__, @__LINKS__)")]
        [StoredProcedureTableName("PJD_DOCUMENT_TRANSMITTAL_ITEM")]
        [StoredProcedureCallAttribute(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllTransmittalItems_INSERT [!Double:TIID:Default:@TIID], [!Double:TITMNUM:Default:@TITMNUM], [!Int16:TDOCTPE:Default:@TDOCTPE], [!Byte:TICOPY:Default:@TICOPY], [!DateTime:TIDATE:Default:@TIDATE], [!String:TITMID:Default:@TITMID], [!String:TIDESC:Default:@TIDESC], [!Boolean:TIPRINT:Default:@TIPRINT], [!Double:TIDOCID:Default:@TIDOCID], [!String:TITUDOC:Default:@TITUDOC], [!String:TIOPSTP:Default:@TIOPSTP], [!DateTime:TIDTSTP:Default:@TIDTSTP], [!DateTime:TITMSTP:Default:@TITMSTP], [!String:TIRWID:Default:@TIRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
        [StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJD_DOCUMENT_TRANSMITTAL_ITEM"}, new string[] {"PJD_DOCUMENT_TRANSMITTAL_ITEM"})]

		public static System.Data.DataTable spAllTransmittalItems_INSERT(
			double __paramTIID,
			double __paramTITMNUM,
			short __paramTDOCTPE,
			byte __paramTICOPY,
			object __paramTIDATE,
			string __paramTITMID,
			string __paramTIDESC,
			bool __paramTIPRINT,
			double __paramTIDOCID,
			string __paramTITUDOC,
			string __paramTIOPSTP,
			object __paramTIDTSTP,
			object __paramTITMSTP,
			string __paramTIRWID,
			string __param__NOTES__,
			string __param__LINKS__,
			IDataBridge dbconnection,
			out int recordsaffected)
		{
			// A null bridge is rejected before any value is prepared.
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}

			// Zero until the insert call below overwrites it.
			recordsaffected=0;

			// Column-name keys for the values to write; each of the sixteen listed in the
			// attribute's INSERT appears once, since Hashtable.Add throws on a repeat.
			Hashtable columnPosition= new Hashtable
				();
			columnPosition.Add("TIID", __paramTIID);
			columnPosition.Add("TITMNUM", __paramTITMNUM);
			columnPosition.Add("TDOCTPE", __paramTDOCTPE);
			columnPosition.Add("TICOPY", __paramTICOPY);
			// Null or DBNull is written unchanged as an empty date. Any other value must convert
			// through Convert.ToDateTime, or the method throws before the insert runs.
			columnPosition.Add("TIDATE", (__paramTIDATE == null || __paramTIDATE is System.DBNull) ? __paramTIDATE : System.Convert.ToDateTime(__paramTIDATE));
			columnPosition.Add("TITMID", __paramTITMID);
			columnPosition.Add("TIDESC", __paramTIDESC);
			columnPosition.Add("TIPRINT", __paramTIPRINT);
			columnPosition.Add("TIDOCID", __paramTIDOCID);
			columnPosition.Add("TITUDOC", __paramTITUDOC);
			columnPosition.Add("TIOPSTP", __paramTIOPSTP);
			// Both stamp columns follow the same rule, each checked on its own, so either one may
			// be empty.
			columnPosition.Add("TIDTSTP", (__paramTIDTSTP == null || __paramTIDTSTP is System.DBNull) ? __paramTIDTSTP : System.Convert.ToDateTime(__paramTIDTSTP));
			columnPosition.Add("TITMSTP", (__paramTITMSTP == null || __paramTITMSTP is System.DBNull) ? __paramTITMSTP : System.Convert.ToDateTime(__paramTITMSTP));
			columnPosition.Add("TIRWID", __paramTIRWID);
			columnPosition.Add("__NOTES__", __param__NOTES__);
			columnPosition.Add("__LINKS__", __param__LINKS__);

			// The raw arguments, dates unconverted, keyed by "__param" names for the bridge; the
			// empty filter below refers to none of them.
			Hashtable parameters=new Hashtable();
			parameters.Add("__paramTIID", __paramTIID);
			parameters.Add("__paramTITMNUM", __paramTITMNUM);
			parameters.Add("__paramTDOCTPE", __paramTDOCTPE);
			parameters.Add("__paramTICOPY", __paramTICOPY);
			parameters.Add("__paramTIDATE", __paramTIDATE);
			parameters.Add("__paramTITMID", __paramTITMID);
			parameters.Add("__paramTIDESC", __paramTIDESC);
			parameters.Add("__paramTIPRINT", __paramTIPRINT);
			parameters.Add("__paramTIDOCID", __paramTIDOCID);
			parameters.Add("__paramTITUDOC", __paramTITUDOC);
			parameters.Add("__paramTIOPSTP", __paramTIOPSTP);
			parameters.Add("__paramTIDTSTP", __paramTIDTSTP);
			parameters.Add("__paramTITMSTP", __paramTITMSTP);
			parameters.Add("__paramTIRWID", __paramTIRWID);
			parameters.Add("__param__NOTES__", __param__NOTES__);
			parameters.Add("__param__LINKS__", __param__LINKS__);

			// Filled by the bridge; its column count decides whether the caller receives it or
			// null.
			System.Data.DataTable results=new DataTable();

			// A single INSERT call, with both maps, the result table and the out count handed to
			// the bridge.
			dbconnection.ExecuteNonQuery("PJD_DOCUMENT_TRANSMITTAL_ITEM", "", parameters, columnPosition, Sage.Data.ELNETIA.QueryType.INSERT, results, out recordsaffected);
			
			// No columns in the result means the caller gets null, matching the transmittal
			// insert's contract.
			if (results.Columns.Count == 0)
			{	
				return null;
			}
			else
			{
				return results;
			}
		}
	}
}
