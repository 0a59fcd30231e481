/*
 * Writes new values into the PJM_MASTER_SETTINGS table under an optimistic check. Each of the 37
 * columns gets a new value, but a row matches only where every column still equals the value the
 * caller first read. The attributes on the method carry the call signature, with a Default and an
 * Original slot for each column, plus the table name and the SQL text of the procedure. The body
 * checks the connection first. It then collects the new values by column name in one hashtable and
 * all new and original values by parameter name in a second, and hands both, with a WHERE clause,
 * to the bridge's ExecuteNonQuery as an Update. It returns the output table only when the call
 * gave it columns, and passes back the affected-row count through the out parameter.
 */
using System;
using System.Collections;
using System.Data;
using Sage.Data.ELNETIA.Interfaces;

namespace Sage.ELNETIA.PJMoveJobsData
{
	public partial class StoredProcedures
	{
		//spPJMSettings_UPDATE
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute(
			"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJMSettings_UPDATE " +
			"[!String:STFORM:Default:@STFORM], " +
			"[!String:STFORM:Original:@Original_STFORM], " +
			"[!String:SRFORM:Default:@SRFORM], " +
			"[!String:SRFORM:Original:@Original_SRFORM], " +
			"[!String:SSFORM:Default:@SSFORM], " +
			"[!String:SSFORM:Original:@Original_SSFORM], " +
			"[!String:SMFORM:Default:@SMFORM], " +
			"[!String:SMFORM:Original:@Original_SMFORM], " +
			"[!String:SDFORM:Default:@SDFORM], " +
			"[!String:SDFORM:Original:@Original_SDFORM], " +
			"[!String:SFRFORM:Default:@SFRFORM], " +
			"[!String:SFRFORM:Original:@Original_SFRFORM], " +
			"[!String:SCEFORM:Default:@SCEFORM], " +
			"[!String:SCEFORM:Original:@Original_SCEFORM], " +
			"[!String:SCOFORM:Default:@SCOFORM], " +
			"[!String:SCOFORM:Original:@Original_SCOFORM], " +
			"[!String:SSCFORM:Default:@SSCFORM], " +
			"[!String:SSCFORM:Original:@Original_SSCFORM], " +
			"[!String:SPCFORM:Default:@SPCFORM], " +
			"[!String:SPCFORM:Original:@Original_SPCFORM], " +
			"[!Boolean:SSHOWCN:Default:@SSHOWCN], " +
			"[!Boolean:SSHOWCN:Original:@Original_SSHOWCN], " +
			"[!Boolean:SPREJOB:Default:@SPREJOB], " +
			"[!Boolean:SPREJOB:Original:@Original_SPREJOB], " +
			"[!Boolean:SINCASD:Default:@SINCASD], " +
			"[!Boolean:SINCASD:Original:@Original_SINCASD], " +
			"[!Boolean:SINCATR:Default:@SINCATR], " +
			"[!Boolean:SINCATR:Original:@Original_SINCATR], " +
			"[!Boolean:SRLSON:Default:@SRLSON], " +
			"[!Boolean:SRLSON:Original:@Original_SRLSON], " +
			"[!String:SLCAT:Default:@SLCAT], " +
			"[!String:SLCAT:Original:@Original_SLCAT], " +
			"[!String:SMCAT:Default:@SMCAT], " +
			"[!String:SMCAT:Original:@Original_SMCAT], " +
			"[!String:SSCAT:Default:@SSCAT], " +
			"[!String:SSCAT:Original:@Original_SSCAT], " +
			"[!String:SECAT:Default:@SECAT], " +
			"[!String:SECAT:Original:@Original_SECAT], " +
			"[!String:SOVCAT:Default:@SOVCAT], " +
			"[!String:SOVCAT:Original:@Original_SOVCAT], " +
			"[!String:SOTCAT:Default:@SOTCAT], " +
			"[!String:SOTCAT:Original:@Original_SOTCAT], " +
			"[!Boolean:SACITEM:Default:@SACITEM], " +
			"[!Boolean:SACITEM:Original:@Original_SACITEM], " +
			"[!Boolean:SFRIWSC:Default:@SFRIWSC], " +
			"[!Boolean:SFRIWSC:Original:@Original_SFRIWSC], " +
			"[!Boolean:SFRILBR:Default:@SFRILBR], " +
			"[!Boolean:SFRILBR:Original:@Original_SFRILBR], " +
			"[!Boolean:SFRISUB:Default:@SFRISUB], " +
			"[!Boolean:SFRISUB:Original:@Original_SFRISUB], " +
			"[!Boolean:SFRIEQP:Default:@SFRIEQP], " +
			"[!Boolean:SFRIEQP:Original:@Original_SFRIEQP], " +
			"[!Boolean:SFRIMAT:Default:@SFRIMAT], " +
			"[!Boolean:SFRIMAT:Original:@Original_SFRIMAT], " +
			"[!Boolean:SFRIWAP:Default:@SFRIWAP], " +
			"[!Boolean:SFRIWAP:Original:@Original_SFRIWAP], " +
			"[!Boolean:SFRIXWC:Default:@SFRIXWC], " +
			"[!Boolean:SFRIXWC:Original:@Original_SFRIXWC], " +
			"[!Boolean:SFRIEVT:Default:@SFRIEVT], " +
			"[!Boolean:SFRIEVT:Original:@Original_SFRIEVT], " +
			"[!Boolean:SFRIVST:Default:@SFRIVST], " +
			"[!Boolean:SFRIVST:Original:@Original_SFRIVST], " +
			"[!Boolean:SFRIPR:Default:@SFRIPR], " +
			"[!Boolean:SFRIPR:Original:@Original_SFRIPR], " +
			"[!Boolean:SFRIJRN:Default:@SFRIJRN], " +
			"[!Boolean:SFRIJRN:Original:@Original_SFRIJRN], " +
			"[!Boolean:SARCHIV:Default:@SARCHIV], " +
			"[!Boolean:SARCHIV:Original:@Original_SARCHIV], " +
			"[!String:SOPSTMP:Default:@SOPSTMP], " +
			"[!String:SOPSTMP:Original:@Original_SOPSTMP], " +
			"[!DateTime:SDTSTMP:Default:@SDTSTMP], " +
			"[!DateTime:SDTSTMP:Original:@Original_SDTSTMP], " +
			"[!DateTime:STMSTMP:Default:@STMSTMP], " +
			"[!DateTime:STMSTMP:Original:@Original_STMSTMP]"
		), Sage.Data.ELNETIA.StoredProcedureTableName("PJM_MASTER_SETTINGS" ), Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[]{}, new string[]{}, new string[]{"PJM_MASTER_SETTINGS"}, new string[]{"PJM_MASTER_SETTINGS"})
		]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute(
			"CREATE PROCEDURE spPJMSettings_UPDATE (@STFORM System.String, @Original_STFORM System.String, @SRFORM System.String, @Original_SRFORM System.String, @SSFORM System.String, @Original_SSFORM System.String, @SMFORM System.String, @Original_SMFORM System.String, @SDFORM System.String, @Original_SDFORM System.String, @SFRFORM System.String, @Original_SFRFORM System.String, @SCEFORM System.String, @Original_SCEFORM System.String, @SCOFORM System.String, @Original_SCOFORM System.String, @SSCFORM System.String, @Original_SSCFORM System.String, @SPCFORM System.String, @Original_SPCFORM System.String, @SSHOWCN System.Boolean, @Original_SSHOWCN System.Boolean, @SPREJOB System.Boolean, @Original_SPREJOB System.Boolean, @SINCASD System.Boolean, @Original_SINCASD System.Boolean, @SINCATR System.Boolean, @Original_SINCATR System.Boolean, @SRLSON System.Boolean, @Original_SRLSON System.Boolean, @SLCAT System.String, @Original_SLCAT System.String, @SMCAT System.String, @Original_SMCAT System.String, @SSCAT System.String, @Original_SSCAT System.String, @SECAT System.String, @Original_SECAT System.String, @SOVCAT System.String, @Original_SOVCAT System.String, @SOTCAT System.String, @Original_SOTCAT System.String, @SACITEM System.Boolean, @Original_SACITEM System.Boolean, @SFRIWSC System.Boolean, @Original_SFRIWSC System.Boolean, @SFRILBR System.Boolean, @Original_SFRILBR System.Boolean, @SFRISUB System.Boolean, @Original_SFRISUB System.Boolean, @SFRIEQP System.Boolean, @Original_SFRIEQP System.Boolean, @SFRIMAT System.Boolean, @Original_SFRIMAT System.Boolean, @SFRIWAP System.Boolean, @Original_SFRIWAP System.Boolean, @SFRIXWC System.Boolean, @Original_SFRIXWC System.Boolean, @SFRIEVT System.Boolean, @Original_SFRIEVT System.Boolean, @SFRIVST System.Boolean, @Original_SFRIVST System.Boolean, @SFRIPR System.Boolean, @Original_SFRIPR System.Boolean, @SFRIJRN System.Boolean, @Original_SFRIJRN System.Boolean, @SARCHIV System.Boolean, @Original_SARCHIV System.Boolean, @SOPSTMP System.Strin")
		]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute(
			"g, @Original_SOPSTMP System.String, @SDTSTMP System.DateTime, @Original_SDTSTMP System.DateTime, @STMSTMP System.DateTime, @Original_STMSTMP System.DateTime) AS UPDATE PJM_MASTER_SETTINGS SET STFORM=@STFORM, SRFORM=@SRFORM, SSFORM=@SSFORM, SMFORM=@SMFORM, SDFORM=@SDFORM, SFRFORM=@SFRFORM, SCEFORM=@SCEFORM, SCOFORM=@SCOFORM, SSCFORM=@SSCFORM, SPCFORM=@SPCFORM, SSHOWCN=@SSHOWCN, SPREJOB=@SPREJOB, SINCASD=@SINCASD, SINCATR=@SINCATR, SRLSON=@SRLSON, SLCAT=@SLCAT, SMCAT=@SMCAT, SSCAT=@SSCAT, SECAT=@SECAT, SOVCAT=@SOVCAT, SOTCAT=@SOTCAT, SACITEM=@SACITEM, SFRIWSC=@SFRIWSC, SFRILBR=@SFRILBR, SFRISUB=@SFRISUB, SFRIEQP=@SFRIEQP, SFRIMAT=@SFRIMAT, SFRIWAP=@SFRIWAP, SFRIXWC=@SFRIXWC, SFRIEVT=@SFRIEVT, SFRIVST=@SFRIVST, SFRIPR=@SFRIPR, SFRIJRN=@SFRIJRN, SARCHIV=@SARCHIV, SOPSTMP=@SOPSTMP, SDTSTMP=@SDTSTMP, STMSTMP=@STMSTMP WHERE STFORM=@Original_STFORM and SRFORM=@Original_SRFORM and SSFORM=@Original_SSFORM and SMFORM=@Original_SMFORM and SDFORM=@Original_SDFORM and SFRFORM=@Original_SFRFORM and SCEFORM=@Original_SCEFORM and SCOFORM=@Original_SCOFORM and SSCFORM=@Original_SSCFORM and SPCFORM=@Original_SPCFORM and SSHOWCN=@Original_SSHOWCN and SPREJOB=@Original_SPREJOB and SINCASD=@Original_SINCASD and SINCATR=@Original_SINCATR and SRLSON=@Original_SRLSON and SLCAT=@Original_SLCAT and SMCAT=@Original_SMCAT and SSCAT=@Original_SSCAT and SECAT=@Original_SECAT and SOVCAT=@Original_SOVCAT and SOTCAT=@Original_SOTCAT and SACITEM=@Original_SACITEM and SFRIWSC=@Original_SFRIWSC and SFRILBR=@Original_SFRILBR and SFRISUB=@Original_SFRISUB and SFRIEQP=@Original_SFRIEQP and SFRIMAT=@Original_SFRIMAT and SFRIWAP=@Original_SFRIWAP and SFRIXWC=@Original_SFRIXWC and SFRIEVT=@Original_SFRIEVT and SFRIVST=@Original_SFRIVST and SFRIPR=@Original_SFRIPR and SFRIJRN=@Original_SFRIJRN and SARCHIV=@Original_SARCHIV and SOPSTMP=@Original_SOPSTMP and SDTSTMP=@Original_SDTSTMP and STMSTMP=@Original_STMSTMP")
		]
		public static DataTable spPJMSettings_UPDATE(
			// Parameters
			  string __paramSTFORM
			, string __paramOriginal_STFORM
			, string __paramSRFORM
			, string __paramOriginal_SRFORM
			, string __paramSSFORM
			, string __paramOriginal_SSFORM
			, string __paramSMFORM
			, string __paramOriginal_SMFORM
			, string __paramSDFORM
			, string __paramOriginal_SDFORM
			, string __paramSFRFORM
			, string __paramOriginal_SFRFORM
			, string __paramSCEFORM
			, string __paramOriginal_SCEFORM
			, string __paramSCOFORM
			, string __paramOriginal_SCOFORM
			, string __paramSSCFORM
			, string __paramOriginal_SSCFORM
			, string __paramSPCFORM
			, string __paramOriginal_SPCFORM
			, bool __paramSSHOWCN
			, bool __paramOriginal_SSHOWCN
			, bool __paramSPREJOB
			, bool __paramOriginal_SPREJOB
			, bool __paramSINCASD
			, bool __paramOriginal_SINCASD
			, bool __paramSINCATR
			, bool __paramOriginal_SINCATR
			, bool __paramSRLSON
			, bool __paramOriginal_SRLSON
			, string __paramSLCAT
			, string __paramOriginal_SLCAT
			, string __paramSMCAT
			, string __paramOriginal_SMCAT
			, string __paramSSCAT
			, string __paramOriginal_SSCAT
			, string __paramSECAT
			, string __paramOriginal_SECAT
			, string __paramSOVCAT
			, string __paramOriginal_SOVCAT
			, string __paramSOTCAT
			, string __paramOriginal_SOTCAT
			, bool __paramSACITEM
			, bool __paramOriginal_SACITEM
			, bool __paramSFRIWSC
			, bool __paramOriginal_SFRIWSC
			, bool __paramSFRILBR
			, bool __paramOriginal_SFRILBR
			, bool __paramSFRISUB
			, bool __paramOriginal_SFRISUB
			, bool __paramSFRIEQP
			, bool __paramOriginal_SFRIEQP
			, bool __paramSFRIMAT
			, bool __paramOriginal_SFRIMAT
			, bool __paramSFRIWAP
			, bool __paramOriginal_SFRIWAP
			, bool __paramSFRIXWC
			, bool __paramOriginal_SFRIXWC
			, bool __paramSFRIEVT
			, bool __paramOriginal_SFRIEVT
			, bool __paramSFRIVST
			, bool __paramOriginal_SFRIVST
			, bool __paramSFRIPR
			, bool __paramOriginal_SFRIPR
			, bool __paramSFRIJRN
			, bool __paramOriginal_SFRIJRN
			, bool __paramSARCHIV
			, bool __paramOriginal_SARCHIV
			, string __paramSOPSTMP
			, string __paramOriginal_SOPSTMP
			, object __paramSDTSTMP
			, object __paramOriginal_SDTSTMP
			, object __paramSTMSTMP
			, object __paramOriginal_STMSTMP
			, Sage.Data.ELNETIA.IDataBridge dbconnection
			// Output Parameter support
			, out int recordsaffected
		)
		{
			// This check runs before any parameter is read. A null bridge throws
			// StoredProcedureException with "Bad Connection", so no hashtable is built and nothing
			// is sent. The out count is never set on this path because the method leaves by
			// throwing, and a caller must not expect a value in it.
			if (dbconnection == null) {
				//Call outside a Stored Procedure, or we are running off
				//ELNETIA Server and our connection has gone away.  In either
				//case, throw to indicate we failed
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			} else {
				// The count starts at zero here, but it is passed on to ExecuteNonQuery as an out
				// argument, so the value the caller finally sees is the one that call assigns.
				recordsaffected = 0;	// initialize record affected count to 0
				// Holds only the new value of each column, keyed by the bare column name: 37
				// entries in the same order as the SET list of the query text, and never an
				// Original value. Hashtable.Add throws ArgumentException on a repeated key, so
				// each column name may be added once. Null values are accepted, so a null string
				// parameter is stored as null rather than rejected.
				Hashtable __primitiveParams = new Hashtable();
				// The ten form strings, STFORM through SPCFORM, are stored exactly as passed.
				// There is no trimming, length check or null replacement anywhere in this method,
				// so any such rule must be kept by the caller or the bridge.
				__primitiveParams.Add("STFORM", __paramSTFORM);
				__primitiveParams.Add("SRFORM", __paramSRFORM);
				__primitiveParams.Add("SSFORM", __paramSSFORM);
				__primitiveParams.Add("SMFORM", __paramSMFORM);
				__primitiveParams.Add("SDFORM", __paramSDFORM);
				__primitiveParams.Add("SFRFORM", __paramSFRFORM);
				__primitiveParams.Add("SCEFORM", __paramSCEFORM);
				__primitiveParams.Add("SCOFORM", __paramSCOFORM);
				__primitiveParams.Add("SSCFORM", __paramSSCFORM);
				__primitiveParams.Add("SPCFORM", __paramSPCFORM);
				// SSHOWCN through SRLSON are bool parameters boxed into the table. Their entries
				// always hold true or false and can never be null, unlike the string and date
				// entries.
				__primitiveParams.Add("SSHOWCN", __paramSSHOWCN);
				__primitiveParams.Add("SPREJOB", __paramSPREJOB);
				__primitiveParams.Add("SINCASD", __paramSINCASD);
				__primitiveParams.Add("SINCATR", __paramSINCATR);
				__primitiveParams.Add("SRLSON", __paramSRLSON);
				// The six category strings, SLCAT through SOTCAT, follow the same pass-through
				// rule as the form strings above.
				__primitiveParams.Add("SLCAT", __paramSLCAT);
				__primitiveParams.Add("SMCAT", __paramSMCAT);
				__primitiveParams.Add("SSCAT", __paramSSCAT);
				__primitiveParams.Add("SECAT", __paramSECAT);
				__primitiveParams.Add("SOVCAT", __paramSOVCAT);
				__primitiveParams.Add("SOTCAT", __paramSOTCAT);
				// SACITEM, the eleven SFRI flags through SFRIJRN, and SARCHIV are booleans like
				// the earlier group. Their order here matches both the parameter list and the SET
				// list, which keeps the three easy to compare when a column is added.
				__primitiveParams.Add("SACITEM", __paramSACITEM);
				__primitiveParams.Add("SFRIWSC", __paramSFRIWSC);
				__primitiveParams.Add("SFRILBR", __paramSFRILBR);
				__primitiveParams.Add("SFRISUB", __paramSFRISUB);
				__primitiveParams.Add("SFRIEQP", __paramSFRIEQP);
				__primitiveParams.Add("SFRIMAT", __paramSFRIMAT);
				__primitiveParams.Add("SFRIWAP", __paramSFRIWAP);
				__primitiveParams.Add("SFRIXWC", __paramSFRIXWC);
				__primitiveParams.Add("SFRIEVT", __paramSFRIEVT);
				__primitiveParams.Add("SFRIVST", __paramSFRIVST);
				__primitiveParams.Add("SFRIPR", __paramSFRIPR);
				__primitiveParams.Add("SFRIJRN", __paramSFRIJRN);
				__primitiveParams.Add("SARCHIV", __paramSARCHIV);
				// SOPSTMP is a plain string, unlike the two stamp columns that follow, which
				// arrive typed as object.
				__primitiveParams.Add("SOPSTMP", __paramSOPSTMP);
				// The date parameters are typed object so a caller can pass null or DBNull.Value,
				// and those are stored unchanged. Any other value goes through Convert.ToDateTime:
				// a DateTime comes back as the same value, and a string is parsed with the current
				// culture. A string that does not parse throws FormatException, and an int throws
				// InvalidCastException, both before the bridge is called.
				__primitiveParams.Add("SDTSTMP", (__paramSDTSTMP == null || __paramSDTSTMP is System.DBNull) ? __paramSDTSTMP : Convert.ToDateTime(__paramSDTSTMP));
				// Same rule for STMSTMP. The null test comes first, so the DBNull test and the
				// conversion only see a non-null object.
				__primitiveParams.Add("STMSTMP", (__paramSTMSTMP == null || __paramSTMSTMP is System.DBNull) ? __paramSTMSTMP : Convert.ToDateTime(__paramSTMSTMP));
				// Holds every parameter, new and Original, keyed by its full C# parameter name: 74
				// entries, two per column. The WHERE string at the call refers to values through
				// these exact keys, for example __paramOriginal_STFORM. Renaming a key without
				// changing that string in step breaks the link between them.
				Hashtable __quotedParams = new Hashtable();
				// Each column adds a pair, new value first and then its Original, in the order of
				// the call signature in the attribute. Example: to change STFORM from "A" to "B",
				// the caller passes "B" as __paramSTFORM and "A" as __paramOriginal_STFORM. "B" is
				// then stored under STFORM in the primitive table, and both strings are stored
				// here under their own names.
				__quotedParams.Add("__paramSTFORM",__paramSTFORM);
				__quotedParams.Add("__paramOriginal_STFORM",__paramOriginal_STFORM);
				__quotedParams.Add("__paramSRFORM",__paramSRFORM);
				__quotedParams.Add("__paramOriginal_SRFORM",__paramOriginal_SRFORM);
				__quotedParams.Add("__paramSSFORM",__paramSSFORM);
				__quotedParams.Add("__paramOriginal_SSFORM",__paramOriginal_SSFORM);
				__quotedParams.Add("__paramSMFORM",__paramSMFORM);
				__quotedParams.Add("__paramOriginal_SMFORM",__paramOriginal_SMFORM);
				__quotedParams.Add("__paramSDFORM",__paramSDFORM);
				__quotedParams.Add("__paramOriginal_SDFORM",__paramOriginal_SDFORM);
				__quotedParams.Add("__paramSFRFORM",__paramSFRFORM);
				__quotedParams.Add("__paramOriginal_SFRFORM",__paramOriginal_SFRFORM);
				__quotedParams.Add("__paramSCEFORM",__paramSCEFORM);
				__quotedParams.Add("__paramOriginal_SCEFORM",__paramOriginal_SCEFORM);
				__quotedParams.Add("__paramSCOFORM",__paramSCOFORM);
				__quotedParams.Add("__paramOriginal_SCOFORM",__paramOriginal_SCOFORM);
				__quotedParams.Add("__paramSSCFORM",__paramSSCFORM);
				__quotedParams.Add("__paramOriginal_SSCFORM",__paramOriginal_SSCFORM);
				__quotedParams.Add("__paramSPCFORM",__paramSPCFORM);
				__quotedParams.Add("__paramOriginal_SPCFORM",__paramOriginal_SPCFORM);
				// Booleans are boxed here as well. A flag the caller read as false must be passed
				// as false in its Original slot, because the WHERE clause compares it for equality
				// like every other column.
				__quotedParams.Add("__paramSSHOWCN",__paramSSHOWCN);
				__quotedParams.Add("__paramOriginal_SSHOWCN",__paramOriginal_SSHOWCN);
				__quotedParams.Add("__paramSPREJOB",__paramSPREJOB);
				__quotedParams.Add("__paramOriginal_SPREJOB",__paramOriginal_SPREJOB);
				__quotedParams.Add("__paramSINCASD",__paramSINCASD);
				__quotedParams.Add("__paramOriginal_SINCASD",__paramOriginal_SINCASD);
				__quotedParams.Add("__paramSINCATR",__paramSINCATR);
				__quotedParams.Add("__paramOriginal_SINCATR",__paramOriginal_SINCATR);
				__quotedParams.Add("__paramSRLSON",__paramSRLSON);
				__quotedParams.Add("__paramOriginal_SRLSON",__paramOriginal_SRLSON);
				// The category pairs follow the form pairs' pattern: new value, then the Original
				// value read earlier, both stored as given.
				__quotedParams.Add("__paramSLCAT",__paramSLCAT);
				__quotedParams.Add("__paramOriginal_SLCAT",__paramOriginal_SLCAT);
				__quotedParams.Add("__paramSMCAT",__paramSMCAT);
				__quotedParams.Add("__paramOriginal_SMCAT",__paramOriginal_SMCAT);
				__quotedParams.Add("__paramSSCAT",__paramSSCAT);
				__quotedParams.Add("__paramOriginal_SSCAT",__paramOriginal_SSCAT);
				__quotedParams.Add("__paramSECAT",__paramSECAT);
				__quotedParams.Add("__paramOriginal_SECAT",__paramOriginal_SECAT);
				__quotedParams.Add("__paramSOVCAT",__paramSOVCAT);
				__quotedParams.Add("__paramOriginal_SOVCAT",__paramOriginal_SOVCAT);
				__quotedParams.Add("__paramSOTCAT",__paramSOTCAT);
				__quotedParams.Add("__paramOriginal_SOTCAT",__paramOriginal_SOTCAT);
				// From here to SARCHIV the pairs are boolean. A mismatch in any one Original flag
				// is enough for the row not to satisfy the WHERE clause built below.
				__quotedParams.Add("__paramSACITEM",__paramSACITEM);
				__quotedParams.Add("__paramOriginal_SACITEM",__paramOriginal_SACITEM);
				__quotedParams.Add("__paramSFRIWSC",__paramSFRIWSC);
				__quotedParams.Add("__paramOriginal_SFRIWSC",__paramOriginal_SFRIWSC);
				__quotedParams.Add("__paramSFRILBR",__paramSFRILBR);
				__quotedParams.Add("__paramOriginal_SFRILBR",__paramOriginal_SFRILBR);
				__quotedParams.Add("__paramSFRISUB",__paramSFRISUB);
				__quotedParams.Add("__paramOriginal_SFRISUB",__paramOriginal_SFRISUB);
				__quotedParams.Add("__paramSFRIEQP",__paramSFRIEQP);
				__quotedParams.Add("__paramOriginal_SFRIEQP",__paramOriginal_SFRIEQP);
				__quotedParams.Add("__paramSFRIMAT",__paramSFRIMAT);
				__quotedParams.Add("__paramOriginal_SFRIMAT",__paramOriginal_SFRIMAT);
				__quotedParams.Add("__paramSFRIWAP",__paramSFRIWAP);
				__quotedParams.Add("__paramOriginal_SFRIWAP",__paramOriginal_SFRIWAP);
				__quotedParams.Add("__paramSFRIXWC",__paramSFRIXWC);
				__quotedParams.Add("__paramOriginal_SFRIXWC",__paramOriginal_SFRIXWC);
				__quotedParams.Add("__paramSFRIEVT",__paramSFRIEVT);
				__quotedParams.Add("__paramOriginal_SFRIEVT",__paramOriginal_SFRIEVT);
				__quotedParams.Add("__paramSFRIVST",__paramSFRIVST);
				__quotedParams.Add("__paramOriginal_SFRIVST",__paramOriginal_SFRIVST);
				__quotedParams.Add("__paramSFRIPR",__paramSFRIPR);
				__quotedParams.Add("__paramOriginal_SFRIPR",__paramOriginal_SFRIPR);
				__quotedParams.Add("__paramSFRIJRN",__paramSFRIJRN);
				__quotedParams.Add("__paramOriginal_SFRIJRN",__paramOriginal_SFRIJRN);
				__quotedParams.Add("__paramSARCHIV",__paramSARCHIV);
				__quotedParams.Add("__paramOriginal_SARCHIV",__paramOriginal_SARCHIV);
				// SOPSTMP and its Original are strings and go in unchanged, like the form fields.
				__quotedParams.Add("__paramSOPSTMP",__paramSOPSTMP);
				__quotedParams.Add("__paramOriginal_SOPSTMP",__paramOriginal_SOPSTMP);
				// The date values go in here exactly as passed, whether null, DBNull or any other
				// object, without the Convert.ToDateTime step used for the primitive table. The
				// two Original dates appear only in this table, since the primitive table holds
				// new values alone.
				__quotedParams.Add("__paramSDTSTMP",__paramSDTSTMP);
				__quotedParams.Add("__paramOriginal_SDTSTMP",__paramOriginal_SDTSTMP);
				__quotedParams.Add("__paramSTMSTMP",__paramSTMSTMP);
				__quotedParams.Add("__paramOriginal_STMSTMP",__paramOriginal_STMSTMP);
				// Create Result Table
				DataTable spOutputTable = new DataTable();
				// The call receives the table name, a WHERE clause that ANDs an equality test for
				// all 37 columns against the Original keys, both hashtables, QueryType.Update, an
				// empty result table and the out count. The clause holds only the match condition.
				// The new values are not in it and reach the call through the hashtables, so a row
				// edited elsewhere since it was read does not satisfy the clause. There is no try
				// or catch here, so anything this call throws goes straight to the caller.
				dbconnection.ExecuteNonQuery(
					// Table Name
					"PJM_MASTER_SETTINGS",
					// paramstring built with table name
					 " STFORM = __paramOriginal_STFORM   AND   SRFORM = __paramOriginal_SRFORM   AND   SSFORM = __paramOriginal_SSFORM   AND   SMFORM = __paramOriginal_SMFORM   AND   SDFORM = __paramOriginal_SDFORM   AND   SFRFORM = __paramOriginal_SFRFORM   AND   SCEFORM = __paramOriginal_SCEFORM   AND   SCOFORM = __paramOriginal_SCOFORM   AND   SSCFORM = __paramOriginal_SSCFORM   AND   SPCFORM = __paramOriginal_SPCFORM   AND   SSHOWCN = __paramOriginal_SSHOWCN   AND   SPREJOB = __paramOriginal_SPREJOB   AND   SINCASD = __paramOriginal_SINCASD   AND   SINCATR = __paramOriginal_SINCATR   AND   SRLSON = __paramOriginal_SRLSON   AND   SLCAT = __paramOriginal_SLCAT   AND   SMCAT = __paramOriginal_SMCAT   AND   SSCAT = __paramOriginal_SSCAT   AND   SECAT = __paramOriginal_SECAT   AND   SOVCAT = __paramOriginal_SOVCAT   AND   SOTCAT = __paramOriginal_SOTCAT   AND   SACITEM = __paramOriginal_SACITEM   AND   SFRIWSC = __paramOriginal_SFRIWSC   AND   SFRILBR = __paramOriginal_SFRILBR   AND   SFRISUB = __paramOriginal_SFRISUB   AND   SFRIEQP = __paramOriginal_SFRIEQP   AND   SFRIMAT = __paramOriginal_SFRIMAT   AND   SFRIWAP = __paramOriginal_SFRIWAP   AND   SFRIXWC = __paramOriginal_SFRIXWC   AND   SFRIEVT = __paramOriginal_SFRIEVT   AND   SFRIVST = __paramOriginal_SFRIVST   AND   SFRIPR = __paramOriginal_SFRIPR   AND   SFRIJRN = __paramOriginal_SFRIJRN   AND   SARCHIV = __paramOriginal_SARCHIV   AND   SOPSTMP = __paramOriginal_SOPSTMP   AND   SDTSTMP = __paramOriginal_SDTSTMP   AND   STMSTMP = __paramOriginal_STMSTMP "
					,
					// paramvalues
					  __quotedParams
					,
					// primitive params contains all params for trisql $ fields
					  __primitiveParams
					,
					// query type
					Sage.Data.ELNETIA.QueryType.Update
					,
					// Output Table
					  spOutputTable
					,
					// Output Parameter support
					  out recordsaffected
				);
				// If we have defined any columns in our output, return them in a table.
				if (spOutputTable.Columns.Count > 0)
				{
					// A table is returned whenever the call defined at least one column, even if
					// it holds no rows, so callers should check Rows.Count before reading values.
					return (spOutputTable); 
				}
				else
				{
					// When no columns were defined the result is null rather than an empty table,
					// so every caller must test for null before using the return value.
					return null;
				}
			}
		}
	}
}
