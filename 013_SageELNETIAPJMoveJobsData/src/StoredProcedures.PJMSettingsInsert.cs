/*
 * Inserts one row into the PJM_MASTER_SETTINGS table through an IDataBridge connection, one method
 * in a partial StoredProcedures class. The method checks the connection, then builds two parallel
 * Hashtables from its 37 value parameters: one keyed by column name, one keyed by C# parameter
 * name. It hands both to the bridge's ExecuteNonQuery as an Insert query. It reports the affected
 * row count through the out parameter and returns a result table only if the bridge gave it
 * columns.
 */
using System;
using System.Collections;
using System.Data;
using Sage.Data.ELNETIA;


namespace Sage.ELNETIA.PJMoveJobsData
{
	public partial class StoredProcedures 	{ 
	
	/// <summary>
	/// The CREATE PROCEDURE text lists 37 parameters and 37 columns in the same order as the
	/// method's parameters, so adding or removing a setting means editing this text, the call
	/// string below, the signature and both Hashtables together.
	/// </summary>
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJMSettings_INSERT (@STFORM System.String, @SRFORM System.String, @SSFORM System.String, @SMFORM System.String, @SDFORM System.String, @SFRFORM System.String, @SCEFORM System.String, @SCOFORM System.String, @SSCFORM System.String, @SPCFORM System.String, @SSHOWCN System.Boolean, @SPREJOB System.Boolean, @SINCASD System.Boolean, @SINCATR System.Boolean, @SRLSON System.Boolean, @SLCAT System.String, @SMCAT System.String, @SSCAT System.String, @SECAT System.String, @SOVCAT System.String, @SOTCAT System.String, @SACITEM System.Boolean, @SFRIWSC System.Boolean, @SFRILBR System.Boolean, @SFRISUB System.Boolean, @SFRIEQP System.Boolean, @SFRIMAT System.Boolean, @SFRIWAP System.Boolean, @SFRIXWC System.Boolean, @SFRIEVT System.Boolean, @SFRIVST System.Boolean, @SFRIPR System.Boolean, @SFRIJRN System.Boolean, @SARCHIV System.Boolean, @SOPSTMP System.String, @SDTSTMP System.DateTime, @STMSTMP System.DateTime) AS INSERT INTO PJM_MASTER_SETTINGS (STFORM, SRFORM, SSFORM, SMFORM, SDFORM, SFRFORM, SCEFORM, SCOFORM, SSCFORM, SPCFORM, SSHOWCN, SPREJOB, SINCASD, SINCATR, SRLSON, SLCAT, SMCAT, SSCAT, SECAT, SOVCAT, SOTCAT, SACITEM, SFRIWSC, SFRILBR, SFRISUB, SFRIEQP, SFRIMAT, SFRIWAP, SFRIXWC, SFRIEVT, SFRIVST, SFRIPR, SFRIJRN, SARCHIV, SOPSTMP, SDTSTMP, STMSTMP) VALUES(@STFORM, @SRFORM, @SSFORM, @SMFORM, @SDFORM, @SFRFORM, @SCEFORM, @SCOFORM, @SSCFORM, @SPCFORM, @SSHOWCN, @SPREJOB, @SINCASD, @SINCATR, @SRLSON, @SLCAT, @SMCAT, @SSCAT, @SECAT, @SOVCAT, @SOTCAT, @SACITEM, @SFRIWSC, @SFRILBR, @SFRISUB, @SFRIEQP, @SFRIMAT, @SFRIWAP, @SFRIXWC, @SFRIEVT, @SFRIVST, @SFRIPR, @SFRIJRN, @SARCHIV, @SOPSTMP, @SDTSTMP, @STMSTMP)")]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJMSettings_INSERT [!String:STFORM:Default:@STFORM], [!String:SRFORM:Default:@SRFORM], [!String:SSFORM:Default:@SSFORM], [!String:SMFORM:Default:@SMFORM], [!String:SDFORM:Default:@SDFORM], [!String:SFRFORM:Default:@SFRFORM], [!String:SCEFORM:Default:@SCEFORM], [!String:SCOFORM:Default:@SCOFORM], [!String:SSCFORM:Default:@SSCFORM], [!String:SPCFORM:Default:@SPCFORM], [!Boolean:SSHOWCN:Default:@SSHOWCN], [!Boolean:SPREJOB:Default:@SPREJOB], [!Boolean:SINCASD:Default:@SINCASD], [!Boolean:SINCATR:Default:@SINCATR], [!Boolean:SRLSON:Default:@SRLSON], [!String:SLCAT:Default:@SLCAT], [!String:SMCAT:Default:@SMCAT], [!String:SSCAT:Default:@SSCAT], [!String:SECAT:Default:@SECAT], [!String:SOVCAT:Default:@SOVCAT], [!String:SOTCAT:Default:@SOTCAT], [!Boolean:SACITEM:Default:@SACITEM], [!Boolean:SFRIWSC:Default:@SFRIWSC], [!Boolean:SFRILBR:Default:@SFRILBR], [!Boolean:SFRISUB:Default:@SFRISUB], [!Boolean:SFRIEQP:Default:@SFRIEQP], [!Boolean:SFRIMAT:Default:@SFRIMAT], [!Boolean:SFRIWAP:Default:@SFRIWAP], [!Boolean:SFRIXWC:Default:@SFRIXWC], [!Boolean:SFRIEVT:Default:@SFRIEVT], [!Boolean:SFRIVST:Default:@SFRIVST], [!Boolean:SFRIPR:Default:@SFRIPR], [!Boolean:SFRIJRN:Default:@SFRIJRN], [!Boolean:SARCHIV:Default:@SARCHIV], [!String:SOPSTMP:Default:@SOPSTMP], [!DateTime:SDTSTMP:Default:@SDTSTMP], [!DateTime:STMSTMP:Default:@STMSTMP]")]
	[StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJM_MASTER_SETTINGS" }, new string[] { "PJM_MASTER_SETTINGS" })]
	[StoredProcedureTableName("PJM_MASTER_SETTINGS")]
	public static System.Data.DataTable spPJMSettings_INSERT(System.String __paramSTFORM, System.String __paramSRFORM, System.String __paramSSFORM, System.String __paramSMFORM, System.String __paramSDFORM, System.String __paramSFRFORM, System.String __paramSCEFORM, System.String __paramSCOFORM, System.String __paramSSCFORM, System.String __paramSPCFORM, System.Boolean __paramSSHOWCN, System.Boolean __paramSPREJOB, System.Boolean __paramSINCASD, System.Boolean __paramSINCATR, System.Boolean __paramSRLSON, System.String __paramSLCAT, System.String __paramSMCAT, System.String __paramSSCAT, System.String __paramSECAT, System.String __paramSOVCAT, System.String __paramSOTCAT, System.Boolean __paramSACITEM, System.Boolean __paramSFRIWSC, System.Boolean __paramSFRILBR, System.Boolean __paramSFRISUB, System.Boolean __paramSFRIEQP, System.Boolean __paramSFRIMAT, System.Boolean __paramSFRIWAP, System.Boolean __paramSFRIXWC, System.Boolean __paramSFRIEVT, System.Boolean __paramSFRIVST, System.Boolean __paramSFRIPR, System.Boolean __paramSFRIJRN, System.Boolean __paramSARCHIV, System.String __paramSOPSTMP, System.Object __paramSDTSTMP, System.Object __paramSTMSTMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
	{
		
		// The connection is checked before any parameter work, so a null bridge fails fast with
		// StoredProcedureException and leaves no partial state.
		if (dbconnection == null)
		{
			throw (new StoredProcedureException("Bad Connection"));
		}
		
		// An out parameter must be assigned before the method can return normally, so it starts at
		// 0 here and is later overwritten by the bridge's own out value.
		recordsaffected = 0;
					
		// Keys in this table are bare column names, with no "@" or "__param" prefix. Hashtable.Add
		// throws on a duplicate key, so each column may appear only once.
		Hashtable _sqlparams = new Hashtable();
		
		
		// String settings are stored exactly as passed, including null; no trimming, length check
		// or DBNull substitution happens here.
		_sqlparams.Add("STFORM", __paramSTFORM);
		
		_sqlparams.Add("SRFORM", __paramSRFORM);
		
		_sqlparams.Add("SSFORM", __paramSSFORM);
		
		_sqlparams.Add("SMFORM", __paramSMFORM);
		
		_sqlparams.Add("SDFORM", __paramSDFORM);
		
		_sqlparams.Add("SFRFORM", __paramSFRFORM);
		
		_sqlparams.Add("SCEFORM", __paramSCEFORM);
		
		_sqlparams.Add("SCOFORM", __paramSCOFORM);
		
		_sqlparams.Add("SSCFORM", __paramSSCFORM);
		
		_sqlparams.Add("SPCFORM", __paramSPCFORM);
		
		// Boolean settings are value types, so they are boxed into the Hashtable and can never be
		// null.
		_sqlparams.Add("SSHOWCN", __paramSSHOWCN);
		
		_sqlparams.Add("SPREJOB", __paramSPREJOB);
		
		_sqlparams.Add("SINCASD", __paramSINCASD);
		
		_sqlparams.Add("SINCATR", __paramSINCATR);
		
		_sqlparams.Add("SRLSON", __paramSRLSON);
		
		_sqlparams.Add("SLCAT", __paramSLCAT);
		
		_sqlparams.Add("SMCAT", __paramSMCAT);
		
		_sqlparams.Add("SSCAT", __paramSSCAT);
		
		_sqlparams.Add("SECAT", __paramSECAT);
		
		_sqlparams.Add("SOVCAT", __paramSOVCAT);
		
		_sqlparams.Add("SOTCAT", __paramSOTCAT);
		
		_sqlparams.Add("SACITEM", __paramSACITEM);
		
		_sqlparams.Add("SFRIWSC", __paramSFRIWSC);
		
		_sqlparams.Add("SFRILBR", __paramSFRILBR);
		
		_sqlparams.Add("SFRISUB", __paramSFRISUB);
		
		_sqlparams.Add("SFRIEQP", __paramSFRIEQP);
		
		_sqlparams.Add("SFRIMAT", __paramSFRIMAT);
		
		_sqlparams.Add("SFRIWAP", __paramSFRIWAP);
		
		_sqlparams.Add("SFRIXWC", __paramSFRIXWC);
		
		_sqlparams.Add("SFRIEVT", __paramSFRIEVT);
		
		_sqlparams.Add("SFRIVST", __paramSFRIVST);
		
		_sqlparams.Add("SFRIPR", __paramSFRIPR);
		
		_sqlparams.Add("SFRIJRN", __paramSFRIJRN);
		
		_sqlparams.Add("SARCHIV", __paramSARCHIV);
		
		// SOPSTMP is the last string value; the two timestamp columns that follow are handled
		// differently because their parameters are typed object.
		_sqlparams.Add("SOPSTMP", __paramSOPSTMP);
		
		// The object type lets callers pass null or DBNull to leave the column empty; those values
		// go through untouched. Any other value is run through Convert.ToDateTime: a DateTime
		// passes unchanged, a string is parsed with the current culture, and an unconvertible
		// value throws here, before any database call is made.
		if ((__paramSDTSTMP == null) || (__paramSDTSTMP is System.DBNull))
		{
			_sqlparams.Add("SDTSTMP", __paramSDTSTMP);
		}
		else
		{
			_sqlparams.Add("SDTSTMP", Convert.ToDateTime(__paramSDTSTMP));
		}
		
		// Same handling as SDTSTMP, applied to the second timestamp.
		if ((__paramSTMSTMP == null) || (__paramSTMSTMP is System.DBNull))
		{
			_sqlparams.Add("STMSTMP", __paramSTMSTMP);
		}
		else
		{
			_sqlparams.Add("STMSTMP", Convert.ToDateTime(__paramSTMSTMP));
		}
		
		
		// This second table is keyed by the C# parameter names and holds the caller's raw
		// arguments, so it differs from _sqlparams only in its key names and in the two date
		// entries.
		Hashtable _fullsqlparams = new Hashtable();
		
		
		_fullsqlparams.Add("__paramSTFORM", __paramSTFORM);
		
		_fullsqlparams.Add("__paramSRFORM", __paramSRFORM);
		
		_fullsqlparams.Add("__paramSSFORM", __paramSSFORM);
		
		_fullsqlparams.Add("__paramSMFORM", __paramSMFORM);
		
		_fullsqlparams.Add("__paramSDFORM", __paramSDFORM);
		
		_fullsqlparams.Add("__paramSFRFORM", __paramSFRFORM);
		
		_fullsqlparams.Add("__paramSCEFORM", __paramSCEFORM);
		
		_fullsqlparams.Add("__paramSCOFORM", __paramSCOFORM);
		
		_fullsqlparams.Add("__paramSSCFORM", __paramSSCFORM);
		
		_fullsqlparams.Add("__paramSPCFORM", __paramSPCFORM);
		
		_fullsqlparams.Add("__paramSSHOWCN", __paramSSHOWCN);
		
		_fullsqlparams.Add("__paramSPREJOB", __paramSPREJOB);
		
		_fullsqlparams.Add("__paramSINCASD", __paramSINCASD);
		
		_fullsqlparams.Add("__paramSINCATR", __paramSINCATR);
		
		_fullsqlparams.Add("__paramSRLSON", __paramSRLSON);
		
		_fullsqlparams.Add("__paramSLCAT", __paramSLCAT);
		
		_fullsqlparams.Add("__paramSMCAT", __paramSMCAT);
		
		_fullsqlparams.Add("__paramSSCAT", __paramSSCAT);
		
		_fullsqlparams.Add("__paramSECAT", __paramSECAT);
		
		_fullsqlparams.Add("__paramSOVCAT", __paramSOVCAT);
		
		_fullsqlparams.Add("__paramSOTCAT", __paramSOTCAT);
		
		_fullsqlparams.Add("__paramSACITEM", __paramSACITEM);
		
		_fullsqlparams.Add("__paramSFRIWSC", __paramSFRIWSC);
		
		_fullsqlparams.Add("__paramSFRILBR", __paramSFRILBR);
		
		_fullsqlparams.Add("__paramSFRISUB", __paramSFRISUB);
		
		_fullsqlparams.Add("__paramSFRIEQP", __paramSFRIEQP);
		
		_fullsqlparams.Add("__paramSFRIMAT", __paramSFRIMAT);
		
		_fullsqlparams.Add("__paramSFRIWAP", __paramSFRIWAP);
		
		_fullsqlparams.Add("__paramSFRIXWC", __paramSFRIXWC);
		
		_fullsqlparams.Add("__paramSFRIEVT", __paramSFRIEVT);
		
		_fullsqlparams.Add("__paramSFRIVST", __paramSFRIVST);
		
		_fullsqlparams.Add("__paramSFRIPR", __paramSFRIPR);
		
		_fullsqlparams.Add("__paramSFRIJRN", __paramSFRIJRN);
		
		_fullsqlparams.Add("__paramSARCHIV", __paramSARCHIV);
		
		_fullsqlparams.Add("__paramSOPSTMP", __paramSOPSTMP);
		
		// The unconverted object is stored here, not the DateTime produced above, so this entry
		// can be a string while the _sqlparams entry is a DateTime.
		_fullsqlparams.Add("__paramSDTSTMP", __paramSDTSTMP);
		
		_fullsqlparams.Add("__paramSTMSTMP", __paramSTMSTMP);
		
		// An empty table is created and passed to the bridge so that any result it produces can be
		// returned; its column count is checked afterwards.
		DataTable dataTableResult = new DataTable();
		
		// Both Hashtables, the target table name and QueryType.Insert go to the bridge in one
		// call, which also supplies the final value of recordsaffected.
		dbconnection.ExecuteNonQuery("PJM_MASTER_SETTINGS", "", _fullsqlparams, _sqlparams, QueryType.Insert, dataTableResult, out recordsaffected);
		
		// Only columns are checked, not rows. A table with columns but no rows is still returned,
		// and when the bridge adds no columns callers get null rather than an empty table, so they
		// must test for null.
		if (dataTableResult.Columns.Count > 0)
		{
			return dataTableResult;
		}
		else
		{
			return null;
		}
	}
	
	}
	
}
