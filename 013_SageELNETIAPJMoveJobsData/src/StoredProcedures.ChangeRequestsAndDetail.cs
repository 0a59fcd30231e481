using System;

namespace Sage.ELNETIA.PJMoveJobsData
{
	/// <SUMMARY>
	/// Implements the stored procedures that generally (custom or not) manage business logic
	/// </SUMMARY>
	public partial class StoredProcedures
	{
		#region -- General -------------------------------------
		/// <summary>
		///	Description: Execution plan used to add a change request.
		///				<p>Arg(s): INSERT string for __paramaters.</p>
		///				Returns: a <see cref="System.Data.DataTable"/>, or null when it has no columns,
		///				for INSERT statements.
		/// </summary>
		/// <param name="__paramCEID">CEID param</param>
		/// <param name="__paramCETYPE">CETYPE param</param>
		/// <param name="__paramCEJOBID">CEJOBID param</param>
		/// <param name="__paramCECNT">CECNT param</param>
		/// <param name="__paramCECNI">CECNI param</param>
		/// <param name="__paramCEJOB">CEJOB param</param>
		/// <param name="__paramCEEXTRA">CEEXTRA param</param>
		/// <param name="__paramCECOID">CECOID param</param>
		/// <param name="__paramCENUM">CENUM param</param>
		/// <param name="__paramCESORTN">CESORTN param</param>
		/// <param name="__paramCESEQ">CESEQ param</param>
		/// <param name="__paramCEDESC">CEDESC param</param>
		/// <param name="__paramCEDATE">CEDATE param</param>
		/// <param name="__paramCESRC">CESRC param</param>
		/// <param name="__paramCESRCNM">CESRCNM param</param>
		/// <param name="__paramCERFIID">CERFIID param</param>
		/// <param name="__paramCESCDIM">CESCDIM param</param>
		/// <param name="__paramCESCOPE">CESCOPE param</param>
		/// <param name="__paramCESVDT">CESVDT param</param>
		/// <param name="__paramCESTAT">CESTAT param</param>
		/// <param name="__paramCEPSTAT">CEPSTAT param</param>
		/// <param name="__paramCETST">CETST param</param>
		/// <param name="__paramCEPTST">CEPTST param</param>
		/// <param name="__paramCEPRMET">CEPRMET param</param>
		/// <param name="__paramCETOTES">CETOTES param</param>
		/// <param name="__paramCETOTPR">CETOTPR param</param>
		/// <param name="__paramCENIPR">CENIPR param</param>
		/// <param name="__paramCEP1PR">CEP1PR param</param>
		/// <param name="__paramCEP2PR">CEP2PR param</param>
		/// <param name="__paramCEP3PR">CEP3PR param</param>
		/// <param name="__paramCEAPPR">CEAPPR param</param>
		/// <param name="__paramCEDUEDT">CEDUEDT param</param>
		/// <param name="__paramCEURGEN">CEURGEN param</param>
		/// <param name="__paramCESTDT">CESTDT param</param>
		/// <param name="__paramCERFC">CERFC param</param>
		/// <param name="__paramCEAPDT">CEAPDT param</param>
		/// <param name="__paramCECMPDT">CECMPDT param</param>
		/// <param name="__paramCEINTRN">CEINTRN param</param>
		/// <param name="__paramCESS">CESS param</param>
		/// <param name="__paramCEREF">CEREF param</param>
		/// <param name="__paramCEESTST">CEESTST param</param>
		/// <param name="__paramCEESTDT">CEESTDT param</param>
		/// <param name="__paramCEPESDT">CEPESDT param</param>
		/// <param name="__paramCEMBOX">CEMBOX param</param>
		/// <param name="__paramCEMDT">CEMDT param</param>
		/// <param name="__paramCEMTXT">CEMTXT param</param>
		/// <param name="__paramCEMLST">CEMLST param</param>
		/// <param name="__paramCEMAMT">CEMAMT param</param>
		/// <param name="__paramCECC">CECC param</param>
		/// <param name="__paramCEEPATH">CEEPATH param</param>
		/// <param name="__paramCEOPSTP">CEOPSTP param</param>
		/// <param name="__paramCEDTSTP">CEDTSTP param</param>
		/// <param name="__paramCETMSTP">CETMSTP param</param>
		/// <param name="__paramCERWID">CERWID param</param>
		/// <param name="__param__NOTES__">__NOTES__ param</param>
		/// <param name="__param__LINKS__">__LINKS__ param</param>
		/// <param name="dbconnection">Data connection id created by DataBridge.getDataConnection method</param>
		/// <param name="recordsaffected">Number of records affected by query</param>
		/// <returns></returns>
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllChangeRequests_INSERT (@CEID System.Double, @CETYPE System.Int16, @CEJOBID System.Double, @CECNT System.String, @CECNI System.String, @CEJOB System.String, @CEEXTRA System.String, @CECOID System.Double, @CENUM System.String, @CESORTN System.String, @CESEQ System.Double, @CEDESC System.String, @CEDATE System.DateTime, @CESRC System.String, @CESRCNM System.String, @CERFIID System.Double, @CESCDIM System.String, @CESCOPE System.String, @CESVDT System.DateTime, @CESTAT System.Int16, @CEPSTAT System.Int16, @CETST System.Int16, @CEPTST System.Int16, @CEPRMET System.Int16, @CETOTES System.Double, @CETOTPR System.Double, @CENIPR System.Double, @CEP1PR System.Double, @CEP2PR System.Double, @CEP3PR System.Double, @CEAPPR System.Double, @CEDUEDT System.DateTime, @CEURGEN System.String, @CESTDT System.DateTime, @CERFC System.String, @CEAPDT System.DateTime, @CECMPDT System.DateTime, @CEINTRN System.Boolean, @CESS System.String, @CEREF System.String, @CEESTST System.Int16, @CEESTDT System.DateTime, @CEPESDT System.DateTime, @CEMBOX System.Boolean, @CEMDT System.DateTime, @CEMTXT System.String, @CEMLST System.String, @CEMAMT System.Double, @CECC System.String, @CEEPATH System.String, @CEOPSTP System.String, @CEDTSTP System.DateTime, @CETMSTP System.DateTime, @CERWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJD_DOCUMENT_CHANGE_REQUEST (CEID, CETYPE, CEJOBID, CECNT, CECNI, CEJOB, CEEXTRA, CECOID, CENUM, CESORTN, CESEQ, CEDESC, CEDATE, CESRC, CESRCNM, CERFIID, CESCDIM, CESCOPE, CESVDT, CESTAT, CEPSTAT, CETST, CEPTST, CEPRMET, CETOTES, CETOTPR, CENIPR, CEP1PR, CEP2PR, CEP3PR, CEAPPR, CEDUEDT, CEURGEN, CESTDT, CERFC, CEAPDT, CECMPDT, CEINTRN, CESS, CEREF, CEESTST, CEESTDT, CEPESDT, CEMBOX, CEMDT, CEMTXT, CEMLST, CEMAMT, CECC, CEEPATH, CEOPSTP, CEDTSTP, CETMSTP, CERWID, __NOTES__, __LINKS__) VALUES(@CEID, @CETYPE, @CEJOBID, @CECNT, @CECNI, @CEJOB, @CEEXTRA, @CECOID, @CENUM, @CESORTN, @CESEQ, @CEDESC, @CEDATE, @CESRC, @CESRC")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("NM, @CERFIID, @CESCDIM, @CESCOPE, @CESVDT, @CESTAT, @CEPSTAT, @CETST, @CEPTST, @CEPRMET, @CETOTES, @CETOTPR, @CENIPR, @CEP1PR, @CEP2PR, @CEP3PR, @CEAPPR, @CEDUEDT, @CEURGEN, @CESTDT, @CERFC, @CEAPDT, @CECMPDT, @CEINTRN, @CESS, @CEREF, @CEESTST, @CEESTDT, @CEPESDT, @CEMBOX, @CEMDT, @CEMTXT, @CEMLST, @CEMAMT, @CECC, @CEEPATH, @CEOPSTP, @CEDTSTP, @CETMSTP, @CERWID, @__NOTES__, @__LINKS__)")]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeRequests_INSERT [!Double:CEID:Default:@CEID], [!Int16:CETYPE:Default:@CETYPE], [!Double:CEJOBID:Default:@CEJOBID], [!String:CECNT:Default:@CECNT], [!String:CECNI:Default:@CECNI], [!String:CEJOB:Default:@CEJOB], [!String:CEEXTRA:Default:@CEEXTRA], [!Double:CECOID:Default:@CECOID], [!String:CENUM:Default:@CENUM], [!String:CESORTN:Default:@CESORTN], [!Double:CESEQ:Default:@CESEQ], [!String:CEDESC:Default:@CEDESC], [!DateTime:CEDATE:Default:@CEDATE], [!String:CESRC:Default:@CESRC], [!String:CESRCNM:Default:@CESRCNM], [!Double:CERFIID:Default:@CERFIID], [!String:CESCDIM:Default:@CESCDIM], [!String:CESCOPE:Default:@CESCOPE], [!DateTime:CESVDT:Default:@CESVDT], [!Int16:CESTAT:Default:@CESTAT], [!Int16:CEPSTAT:Default:@CEPSTAT], [!Int16:CETST:Default:@CETST], [!Int16:CEPTST:Default:@CEPTST], [!Int16:CEPRMET:Default:@CEPRMET], [!Double:CETOTES:Default:@CETOTES], [!Double:CETOTPR:Default:@CETOTPR], [!Double:CENIPR:Default:@CENIPR], [!Double:CEP1PR:Default:@CEP1PR], [!Double:CEP2PR:Default:@CEP2PR], [!Double:CEP3PR:Default:@CEP3PR], [!Double:CEAPPR:Default:@CEAPPR], [!DateTime:CEDUEDT:Default:@CEDUEDT], [!String:CEURGEN:Default:@CEURGEN], [!DateTime:CESTDT:Default:@CESTDT], [!String:CERFC:Default:@CERFC], [!DateTime:CEAPDT:Default:@CEAPDT], [!DateTime:CECMPDT:Default:@CECMPDT], [!Boolean:CEINTRN:Default:@CEINTRN], [!String:CESS:Default:@CESS], [!String:CEREF:Default:@CEREF], [!Int16:CEESTST:Default:@CEESTST], [!DateTime:CEESTDT:Default:@CEESTDT], [!DateTime:CEPESDT:Default:@CEPESDT], [!Boolean:CEMBOX:Default:@CEMBOX], [!DateTime:CEMDT:Default:@CEMDT], [!String:CEMTXT:Default:@CEMTXT], [!String:CEMLST:Default:@CEMLST], [!Double:CEMAMT:Default:@CEMAMT], [!String:CECC:Default:@CECC], [!String:CEEPATH:Default:@CEEPATH], [!String:CEOPSTP:Default:@CEOPSTP], [!DateTime:CEDTSTP:Default:@CEDTSTP], [!DateTime:CETMSTP:Default:@CETMSTP], [!String:CERWID:Default:@CERWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJD_DOCUMENT_CHANGE_REQUEST"}, new string[] {"PJD_DOCUMENT_CHANGE_REQUEST"})]
		[Sage.Data.ELNETIA.StoredProcedureTableName("PJD_DOCUMENT_CHANGE_REQUEST")]
		public static System.Data.DataTable spAllChangeRequests_INSERT(double __paramCEID, short __paramCETYPE, double __paramCEJOBID, string __paramCECNT, string __paramCECNI, string __paramCEJOB, string __paramCEEXTRA, double __paramCECOID, string __paramCENUM, string __paramCESORTN, double __paramCESEQ, string __paramCEDESC, object __paramCEDATE, string __paramCESRC, string __paramCESRCNM, double __paramCERFIID, string __paramCESCDIM, string __paramCESCOPE, object __paramCESVDT, short __paramCESTAT, short __paramCEPSTAT, short __paramCETST, short __paramCEPTST, short __paramCEPRMET, double __paramCETOTES, double __paramCETOTPR, double __paramCENIPR, double __paramCEP1PR, double __paramCEP2PR, double __paramCEP3PR, double __paramCEAPPR, object __paramCEDUEDT, string __paramCEURGEN, object __paramCESTDT, string __paramCERFC, object __paramCEAPDT, object __paramCECMPDT, bool __paramCEINTRN, string __paramCESS, string __paramCEREF, short __paramCEESTST, object __paramCEESTDT, object __paramCEPESDT, bool __paramCEMBOX, object __paramCEMDT, string __paramCEMTXT, string __paramCEMLST, double __paramCEMAMT, string __paramCECC, string __paramCEEPATH, string __paramCEOPSTP, object __paramCEDTSTP, object __paramCETMSTP, string __paramCERWID, string __param__NOTES__, string __param__LINKS__, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			// This check runs before recordsaffected is assigned, which C# allows because the
			// method leaves by throwing. Callers therefore get no count when the connection is
			// missing.
			if (dbconnection == null)
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");

			// The out count is set to zero first so it has a defined value even if the bridge call
			// below does not assign one. The bridge's own out argument then overwrites it.
			recordsaffected = 0;
			// Create a hashtable of column values that need to be set on insert
			System.Collections.Hashtable inputColumns = new System.Collections.Hashtable();
			// Keys are the table's column names exactly as listed in the INSERT of the procedure
			// attribute. Hashtable.Add throws on a duplicate key, so each column may appear only
			// once. The double parameters box as Double, matching the System.Double types in the
			// attribute. The short and bool parameters are boxed as Int16 and Boolean, matching the
			// Int16 and Boolean types declared there.
			inputColumns.Add("CEID", __paramCEID);
			// Short values are added without a cast so they box as Int16, the type the procedure
			// declares for these status-like columns. Changing the parameter type would change the
			// boxed type the bridge receives.
			inputColumns.Add("CETYPE", __paramCETYPE);
			inputColumns.Add("CEJOBID", __paramCEJOBID);
			inputColumns.Add("CECNT", __paramCECNT);
			inputColumns.Add("CECNI", __paramCECNI);
			inputColumns.Add("CEJOB", __paramCEJOB);
			inputColumns.Add("CEEXTRA", __paramCEEXTRA);
			inputColumns.Add("CECOID", __paramCECOID);
			inputColumns.Add("CENUM", __paramCENUM);
			inputColumns.Add("CESORTN", __paramCESORTN);
			inputColumns.Add("CESEQ", __paramCESEQ);
			inputColumns.Add("CEDESC", __paramCEDESC);
			// Null and DBNull are passed through unchanged so an absent date stays absent instead
			// of becoming a default DateTime. Any other value goes through Convert.ToDateTime. A
			// DateTime comes back as is, and a string such as "3/4/2021" is parsed with the
			// current culture, so it can mean March or April depending on the machine. An
			// unparsable string or a non-convertible type throws here, before anything is written.
			// The same rule applies to every object-typed date column below.
			inputColumns.Add("CEDATE", __paramCEDATE == null || __paramCEDATE is System.DBNull ? __paramCEDATE : System.Convert.ToDateTime(__paramCEDATE));
			inputColumns.Add("CESRC", __paramCESRC);
			inputColumns.Add("CESRCNM", __paramCESRCNM);
			inputColumns.Add("CERFIID", __paramCERFIID);
			inputColumns.Add("CESCDIM", __paramCESCDIM);
			inputColumns.Add("CESCOPE", __paramCESCOPE);
			inputColumns.Add("CESVDT", __paramCESVDT == null || __paramCESVDT is System.DBNull ? __paramCESVDT : System.Convert.ToDateTime(__paramCESVDT));
			inputColumns.Add("CESTAT", __paramCESTAT);
			inputColumns.Add("CEPSTAT", __paramCEPSTAT);
			inputColumns.Add("CETST", __paramCETST);
			inputColumns.Add("CEPTST", __paramCEPTST);
			inputColumns.Add("CEPRMET", __paramCEPRMET);
			inputColumns.Add("CETOTES", __paramCETOTES);
			inputColumns.Add("CETOTPR", __paramCETOTPR);
			inputColumns.Add("CENIPR", __paramCENIPR);
			inputColumns.Add("CEP1PR", __paramCEP1PR);
			inputColumns.Add("CEP2PR", __paramCEP2PR);
			inputColumns.Add("CEP3PR", __paramCEP3PR);
			inputColumns.Add("CEAPPR", __paramCEAPPR);
			inputColumns.Add("CEDUEDT", __paramCEDUEDT == null || __paramCEDUEDT is System.DBNull ? __paramCEDUEDT : System.Convert.ToDateTime(__paramCEDUEDT));
			inputColumns.Add("CEURGEN", __paramCEURGEN);
			inputColumns.Add("CESTDT", __paramCESTDT == null || __paramCESTDT is System.DBNull ? __paramCESTDT : System.Convert.ToDateTime(__paramCESTDT));
			inputColumns.Add("CERFC", __paramCERFC);
			inputColumns.Add("CEAPDT", __paramCEAPDT == null || __paramCEAPDT is System.DBNull ? __paramCEAPDT : System.Convert.ToDateTime(__paramCEAPDT));
			inputColumns.Add("CECMPDT", __paramCECMPDT == null || __paramCECMPDT is System.DBNull ? __paramCECMPDT : System.Convert.ToDateTime(__paramCECMPDT));
			inputColumns.Add("CEINTRN", __paramCEINTRN);
			inputColumns.Add("CESS", __paramCESS);
			inputColumns.Add("CEREF", __paramCEREF);
			inputColumns.Add("CEESTST", __paramCEESTST);
			inputColumns.Add("CEESTDT", __paramCEESTDT == null || __paramCEESTDT is System.DBNull ? __paramCEESTDT : System.Convert.ToDateTime(__paramCEESTDT));
			inputColumns.Add("CEPESDT", __paramCEPESDT == null || __paramCEPESDT is System.DBNull ? __paramCEPESDT : System.Convert.ToDateTime(__paramCEPESDT));
			inputColumns.Add("CEMBOX", __paramCEMBOX);
			inputColumns.Add("CEMDT", __paramCEMDT == null || __paramCEMDT is System.DBNull ? __paramCEMDT : System.Convert.ToDateTime(__paramCEMDT));
			inputColumns.Add("CEMTXT", __paramCEMTXT);
			inputColumns.Add("CEMLST", __paramCEMLST);
			inputColumns.Add("CEMAMT", __paramCEMAMT);
			inputColumns.Add("CECC", __paramCECC);
			inputColumns.Add("CEEPATH", __paramCEEPATH);
			inputColumns.Add("CEOPSTP", __paramCEOPSTP);
			inputColumns.Add("CEDTSTP", __paramCEDTSTP == null || __paramCEDTSTP is System.DBNull ? __paramCEDTSTP : System.Convert.ToDateTime(__paramCEDTSTP));
			inputColumns.Add("CETMSTP", __paramCETMSTP == null || __paramCETMSTP is System.DBNull ? __paramCETMSTP : System.Convert.ToDateTime(__paramCETMSTP));
			inputColumns.Add("CERWID", __paramCERWID);
			// __NOTES__ and __LINKS__ are stored as ordinary string columns of the same row, so
			// notes and links travel in this single insert.
			inputColumns.Add("__NOTES__", __param__NOTES__);
			inputColumns.Add("__LINKS__", __param__LINKS__);

			// Create hashtable of special parameters for the connection
			System.Collections.Hashtable connectionParams = new System.Collections.Hashtable();
			// This second table carries the raw, unconverted arguments, keyed by the "__param"
			// plus column name form used in the call attribute. Dates here keep whatever object
			// the caller passed, including an unparsed string. Filter text passed to the bridge
			// refers to values by these keys, so a key must not be renamed without renaming its
			// use.
			connectionParams.Add("__paramCEID", __paramCEID);
			connectionParams.Add("__paramCETYPE", __paramCETYPE);
			connectionParams.Add("__paramCEJOBID", __paramCEJOBID);
			connectionParams.Add("__paramCECNT", __paramCECNT);
			connectionParams.Add("__paramCECNI", __paramCECNI);
			connectionParams.Add("__paramCEJOB", __paramCEJOB);
			connectionParams.Add("__paramCEEXTRA", __paramCEEXTRA);
			connectionParams.Add("__paramCECOID", __paramCECOID);
			connectionParams.Add("__paramCENUM", __paramCENUM);
			connectionParams.Add("__paramCESORTN", __paramCESORTN);
			connectionParams.Add("__paramCESEQ", __paramCESEQ);
			connectionParams.Add("__paramCEDESC", __paramCEDESC);
			connectionParams.Add("__paramCEDATE", __paramCEDATE);
			connectionParams.Add("__paramCESRC", __paramCESRC);
			connectionParams.Add("__paramCESRCNM", __paramCESRCNM);
			connectionParams.Add("__paramCERFIID", __paramCERFIID);
			connectionParams.Add("__paramCESCDIM", __paramCESCDIM);
			connectionParams.Add("__paramCESCOPE", __paramCESCOPE);
			connectionParams.Add("__paramCESVDT", __paramCESVDT);
			connectionParams.Add("__paramCESTAT", __paramCESTAT);
			connectionParams.Add("__paramCEPSTAT", __paramCEPSTAT);
			connectionParams.Add("__paramCETST", __paramCETST);
			connectionParams.Add("__paramCEPTST", __paramCEPTST);
			connectionParams.Add("__paramCEPRMET", __paramCEPRMET);
			connectionParams.Add("__paramCETOTES", __paramCETOTES);
			connectionParams.Add("__paramCETOTPR", __paramCETOTPR);
			connectionParams.Add("__paramCENIPR", __paramCENIPR);
			connectionParams.Add("__paramCEP1PR", __paramCEP1PR);
			connectionParams.Add("__paramCEP2PR", __paramCEP2PR);
			connectionParams.Add("__paramCEP3PR", __paramCEP3PR);
			connectionParams.Add("__paramCEAPPR", __paramCEAPPR);
			connectionParams.Add("__paramCEDUEDT", __paramCEDUEDT);
			connectionParams.Add("__paramCEURGEN", __paramCEURGEN);
			connectionParams.Add("__paramCESTDT", __paramCESTDT);
			connectionParams.Add("__paramCERFC", __paramCERFC);
			connectionParams.Add("__paramCEAPDT", __paramCEAPDT);
			connectionParams.Add("__paramCECMPDT", __paramCECMPDT);
			connectionParams.Add("__paramCEINTRN", __paramCEINTRN);
			connectionParams.Add("__paramCESS", __paramCESS);
			connectionParams.Add("__paramCEREF", __paramCEREF);
			connectionParams.Add("__paramCEESTST", __paramCEESTST);
			connectionParams.Add("__paramCEESTDT", __paramCEESTDT);
			connectionParams.Add("__paramCEPESDT", __paramCEPESDT);
			connectionParams.Add("__paramCEMBOX", __paramCEMBOX);
			connectionParams.Add("__paramCEMDT", __paramCEMDT);
			connectionParams.Add("__paramCEMTXT", __paramCEMTXT);
			connectionParams.Add("__paramCEMLST", __paramCEMLST);
			connectionParams.Add("__paramCEMAMT", __paramCEMAMT);
			connectionParams.Add("__paramCECC", __paramCECC);
			connectionParams.Add("__paramCEEPATH", __paramCEEPATH);
			connectionParams.Add("__paramCEOPSTP", __paramCEOPSTP);
			connectionParams.Add("__paramCEDTSTP", __paramCEDTSTP);
			connectionParams.Add("__paramCETMSTP", __paramCETMSTP);
			connectionParams.Add("__paramCERWID", __paramCERWID);
			connectionParams.Add("__param__NOTES__", __param__NOTES__);
			connectionParams.Add("__param__LINKS__", __param__LINKS__);

			// An empty table is handed to the bridge to receive any columns or rows the insert
			// produces. Whether it gains columns decides the return value below.
			System.Data.DataTable dataTable = new System.Data.DataTable();
			// The table name must match StoredProcedureTableName. The empty filter string means
			// the insert carries no WHERE text, and the column values come only from inputColumns.
			dbconnection.ExecuteNonQuery("PJD_DOCUMENT_CHANGE_REQUEST", "", connectionParams, inputColumns, Sage.Data.ELNETIA.QueryType.INSERT, dataTable,  out recordsaffected);
			// A table with no columns is reported as null rather than as an empty table. Callers
			// must therefore test for null, and a successful insert that returns nothing still
			// yields null while recordsaffected holds the count.
			if (dataTable.Columns.Count > 0)
				return dataTable;
			else
				return null;

		}


		/// <summary>
		///	Description: Execution plan used to return all change requests detail for a change request.
		///				<p>Arg(s): the change request id.</p>
		///				Returns: a set of <see cref="System.Data.DataTable"/>s containing the following columns: * .
		/// </summary>
		/// <param name="__paramchangeRequestID">changeRequestID param</param>
		/// <param name="dbconnection">Data connection id created by DataBridge.getDataConnection method</param>
		/// <param name="recordsaffected">Number of records affected by query</param>
		/// <returns></returns>
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spChangeRequestsForChangeRequest [!Double:changeRequestID:Default:@changeRequestID]")]
		[Sage.Data.ELNETIA.StoredProcedureTableName("PJD_DOCUMENT_CHANGE_REQUEST_DETAIL")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[] {"*"}, new string[] {"*"}, new string[] {"PJD_DOCUMENT_CHANGE_REQUEST_DETAIL"}, new string[] {"PJD_DOCUMENT_CHANGE_REQUEST_DETAIL"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spChangeRequestsForChangeRequest (@changeRequestID System.Double) AS SELECT * FROM PJD_DOCUMENT_CHANGE_REQUEST_DETAIL WHERE CDCEID=@changeRequestID and _PUSHDOWN_=2")]
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[] {"*"})]
		public static System.Data.DataSet spChangeRequestsForChangeRequest(double __paramchangeRequestID,  Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");

			// Create a result set in which to return query results.
			System.Data.DataSet result_set = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection selectColumns = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable connectionParams = new System.Collections.Hashtable();
			// The id is boxed as a Double, matching the System.Double declared for
			// @changeRequestID. An id with no detail rows gives an empty table, not an error.
			connectionParams.Add("__paramchangeRequestID", __paramchangeRequestID);
			System.Collections.Hashtable criteria = new System.Collections.Hashtable();
			System.Collections.Hashtable setcols = new System.Collections.Hashtable();
			// The count starts at zero and stays zero when the scan returns no table or no rows.
			recordsaffected = 0;
			System.Data.DataTable tmpTable = null;

				// The filter text names __paramchangeRequestID, which must equal the key added to
				// connectionParams above, or the id is not bound. The _PUSHDOWN_ = 2 term repeats
				// the condition in the original query attribute and must stay in step with it.
				// NOLOCK reads without taking locks, so rows being written at the same time may be
				// seen or missed. The criteria, setcols and selectColumns collections are passed
				// empty, so all columns are selected and no extra criteria apply.
				tmpTable = dbconnection.ExecuteScan("PJD_DOCUMENT_CHANGE_REQUEST_DETAIL", " CDCEID = __paramchangeRequestID   AND   _PUSHDOWN_ = 2 ", connectionParams, criteria, selectColumns, setcols, Sage.Data.ELNETIA.LockAction.NOLOCK, "");
			// The scan result is always the first and only table of the set, so callers read
			// Tables[0].
			result_set.Tables.Add(tmpTable);
			if (tmpTable!=null)
			{
				// An empty sort string leaves the view in the order the scan returned the rows. No
				// ordering by any column is imposed.
				result_set.Tables[0].DefaultView.Sort = "";
				// The count reported is the number of rows read, not rows changed. For example,
				// three matching detail lines give recordsaffected = 3.
				recordsaffected = result_set.Tables[0].Rows.Count;
			}

			return result_set;
		}



		/// <summary>
		/// Description: Execution plan used to return all change request details.
		/// 			<p>Arg(s): None.</p>
		/// 			Returns: a set of <see cref="System.Data.DataTable"/>s containing the following columns: * .
		/// </summary>
		/// <param name="dbconnection">Data connection id created by DataBridge.getDataConnection method</param>
		/// <param name="recordsaffected">Number of records affected by query</param>
		/// <returns></returns>
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllChangeRequestDetail () AS SELECT * FROM PJD_DOCUMENT_CHANGE_REQUEST_DETAIL")]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeRequestDetail ")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[] {"*"}, new string[] {"*"}, new string[] {"PJD_DOCUMENT_CHANGE_REQUEST_DETAIL"}, new string[] {"PJD_DOCUMENT_CHANGE_REQUEST_DETAIL"})]
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[] {"*"})]
		[Sage.Data.ELNETIA.StoredProcedureTableName("PJD_DOCUMENT_CHANGE_REQUEST_DETAIL")]
		public static System.Data.DataSet spAllChangeRequestDetail(Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			// Same connection rule as above: a missing bridge throws before any query runs, and
			// recordsaffected is left unassigned in that case.
			if (dbconnection == null)
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");

			// Create a result set in which to return query results.
			System.Data.DataSet result_set = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection selectColumns = new System.Collections.Specialized.StringCollection();
			// No parameters are needed because the scan has no filter. An empty hashtable is still
			// passed because the bridge call takes one in this position.
			System.Collections.Hashtable connectionParams = new System.Collections.Hashtable();
			System.Collections.Hashtable criteria = new System.Collections.Hashtable();
			System.Collections.Hashtable setcols = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable tmpTable = null;

				// The empty filter string reads every row of the detail table with no _PUSHDOWN_
				// condition, unlike the per-request read above. It is also read with NOLOCK, so
				// the result can include or miss rows that are being written at the same moment.
				tmpTable = dbconnection.ExecuteScan("PJD_DOCUMENT_CHANGE_REQUEST_DETAIL", "", connectionParams, criteria, selectColumns, setcols, Sage.Data.ELNETIA.LockAction.NOLOCK, "");
			result_set.Tables.Add(tmpTable);
			if (tmpTable!=null)
			{
				// An empty sort keeps the scan's row order, so callers must sort themselves if
				// they need a stable order.
				result_set.Tables[0].DefaultView.Sort = "";
				// The count is the total number of detail rows read. It is zero when the table is
				// empty.
				recordsaffected = result_set.Tables[0].Rows.Count;
			}

			return result_set;
		}
		#endregion

	}
}
