/*
 * Wraps a fixed set of table operations as static methods. They delete a row from
 * PJM_MASTER_SETTINGS, read, insert, update and delete on PJM_MASTER_PROCESSING_CONTROLS, look up,
 * insert, lock and unlock on PJM_MASTER_PROGRAM_LOCK, and read all of PJM_MASTER_JOB. Each method
 * checks its IDataBridge, builds a table name, a where text whose placeholders are parameter
 * names, and a Hashtable keyed by those same names, then hands them to ExecuteScan or
 * ExecuteNonQuery and reports a count through an out parameter. Reads wrap the returned DataTable
 * in a new DataSet, and writes return nothing or a DataTable the bridge may fill. The methods
 * share no fields, so call order matters only for the lock pair: spPJLockTask passes
 * LockAction.LOCK and spPJUnlockTask passes LockAction.UNLOCK on the same table.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.Data.ELNETIA;
using System.Resources;


namespace Sage.ELNETIA.PJMoveJobsData
{
 public partial class StoredProcedures
 {
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJMSettings_DELETE [!String:STFORM:Original:@Original_STFORM], [!String:SRFORM:Original:@Original_SRFORM], [!String:SSFORM:Original:@Original_SSFORM], [!String:SMFORM:Original:@Original_SMFORM], [!String:SDFORM:Original:@Original_SDFORM], [!String:SFRFORM:Original:@Original_SFRFORM], [!String:SCEFORM:Original:@Original_SCEFORM], [!String:SCOFORM:Original:@Original_SCOFORM], [!String:SSCFORM:Original:@Original_SSCFORM], [!String:SPCFORM:Original:@Original_SPCFORM], [!Boolean:SSHOWCN:Original:@Original_SSHOWCN], [!Boolean:SPREJOB:Original:@Original_SPREJOB], [!Boolean:SINCASD:Original:@Original_SINCASD], [!Boolean:SINCATR:Original:@Original_SINCATR], [!Boolean:SRLSON:Original:@Original_SRLSON], [!String:SLCAT:Original:@Original_SLCAT], [!String:SMCAT:Original:@Original_SMCAT], [!String:SSCAT:Original:@Original_SSCAT], [!String:SECAT:Original:@Original_SECAT], [!String:SOVCAT:Original:@Original_SOVCAT], [!String:SOTCAT:Original:@Original_SOTCAT], [!Boolean:SACITEM:Original:@Original_SACITEM], [!Boolean:SFRIWSC:Original:@Original_SFRIWSC], [!Boolean:SFRILBR:Original:@Original_SFRILBR], [!Boolean:SFRISUB:Original:@Original_SFRISUB], [!Boolean:SFRIEQP:Original:@Original_SFRIEQP], [!Boolean:SFRIMAT:Original:@Original_SFRIMAT], [!Boolean:SFRIWAP:Original:@Original_SFRIWAP], [!Boolean:SFRIXWC:Original:@Original_SFRIXWC], [!Boolean:SFRIEVT:Original:@Original_SFRIEVT], [!Boolean:SFRIVST:Original:@Original_SFRIVST], [!Boolean:SFRIPR:Original:@Original_SFRIPR], [!Boolean:SFRIJRN:Original:@Original_SFRIJRN], [!Boolean:SARCHIV:Original:@Original_SARCHIV], [!String:SOPSTMP:Original:@Original_SOPSTMP], [!DateTime:SDTSTMP:Original:@Original_SDTSTMP], [!DateTime:STMSTMP:Original:@Original_STMSTMP]")]
	[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJM_MASTER_SETTINGS"}, new string[] {"PJM_MASTER_SETTINGS"})]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJMSettings_DELETE (@Original_STFORM System.String, @Original_SRFORM System.String, @Original_SSFORM System.String, @Original_SMFORM System.String, @Original_SDFORM System.String, @Original_SFRFORM System.String, @Original_SCEFORM System.String, @Original_SCOFORM System.String, @Original_SSCFORM System.String, @Original_SPCFORM System.String, @Original_SSHOWCN System.Boolean, @Original_SPREJOB System.Boolean, @Original_SINCASD System.Boolean, @Original_SINCATR System.Boolean, @Original_SRLSON System.Boolean, @Original_SLCAT System.String, @Original_SMCAT System.String, @Original_SSCAT System.String, @Original_SECAT System.String, @Original_SOVCAT System.String, @Original_SOTCAT System.String, @Original_SACITEM System.Boolean, @Original_SFRIWSC System.Boolean, @Original_SFRILBR System.Boolean, @Original_SFRISUB System.Boolean, @Original_SFRIEQP System.Boolean, @Original_SFRIMAT System.Boolean, @Original_SFRIWAP System.Boolean, @Original_SFRIXWC System.Boolean, @Original_SFRIEVT System.Boolean, @Original_SFRIVST System.Boolean, @Original_SFRIPR System.Boolean, @Original_SFRIJRN System.Boolean, @Original_SARCHIV System.Boolean, @Original_SOPSTMP System.String, @Original_SDTSTMP System.DateTime, @Original_STMSTMP System.DateTime) AS DELETE FROM PJM_MASTER_SETTINGS WHERE STFORM=@Original_STFORM and SRFORM=@Original_SRFORM and SSFORM=@Original_SSFORM and SMFORM=@Original_SMFORM and SDFORM=@Original_SDFORM and SFRFORM=@Original_SFRFORM and SCEFORM=@Original_SCEFORM and SCOFORM=@Original_SCOFORM and SSCFORM=@Original_SSCFORM and SPCFORM=@Original_SPCFORM and SSHOWCN=@Original_SSHOWCN and SPREJOB=@Original_SPREJOB and SINCASD=@Original_SINCASD and SINCATR=@Original_SINCATR and SRLSON=@Original_SRLSON and SLCAT=@Original_SLCAT and SMCAT=@Original_SMCAT and SSCAT=@Original_SSCAT and SECAT=@Original_SECAT and SOVCAT=@Original_SOVCAT and SOTCAT=@Original_SOTCAT and SACITEM=@Original_SACITEM and SFRIWSC=@Original_SFRIWSC and SFRILBR=@Original_SFRILBR and SFRISU")]
	[StoredProcedureTableName("PJM_MASTER_SETTINGS")]
	[StoredProcedureOriginalQuery("B=@Original_SFRISUB and SFRIEQP=@Original_SFRIEQP and SFRIMAT=@Original_SFRIMAT and SFRIWAP=@Original_SFRIWAP and SFRIXWC=@Original_SFRIXWC and SFRIEVT=@Original_SFRIEVT and SFRIVST=@Original_SFRIVST and SFRIPR=@Original_SFRIPR and SFRIJRN=@Original_SFRIJRN and SARCHIV=@Original_SARCHIV and SOPSTMP=@Original_SOPSTMP and SDTSTMP=@Original_SDTSTMP and STMSTMP=@Original_STMSTMP")]
	public static void spPJMSettings_DELETE(string __paramOriginal_STFORM, string __paramOriginal_SRFORM, string __paramOriginal_SSFORM, string __paramOriginal_SMFORM, string __paramOriginal_SDFORM, string __paramOriginal_SFRFORM, string __paramOriginal_SCEFORM, string __paramOriginal_SCOFORM, string __paramOriginal_SSCFORM, string __paramOriginal_SPCFORM, bool __paramOriginal_SSHOWCN, bool __paramOriginal_SPREJOB, bool __paramOriginal_SINCASD, bool __paramOriginal_SINCATR, bool __paramOriginal_SRLSON, string __paramOriginal_SLCAT, string __paramOriginal_SMCAT, string __paramOriginal_SSCAT, string __paramOriginal_SECAT, string __paramOriginal_SOVCAT, string __paramOriginal_SOTCAT, bool __paramOriginal_SACITEM, bool __paramOriginal_SFRIWSC, bool __paramOriginal_SFRILBR, bool __paramOriginal_SFRISUB, bool __paramOriginal_SFRIEQP, bool __paramOriginal_SFRIMAT, bool __paramOriginal_SFRIWAP, bool __paramOriginal_SFRIXWC, bool __paramOriginal_SFRIEVT, bool __paramOriginal_SFRIVST, bool __paramOriginal_SFRIPR, bool __paramOriginal_SFRIJRN, bool __paramOriginal_SARCHIV, string __paramOriginal_SOPSTMP, object __paramOriginal_SDTSTMP, object __paramOriginal_STMSTMP, IDataBridge dbconnection, out int recordsaffected)
	{
		// The connection is checked before anything is built, so a null bridge surfaces as
		// StoredProcedureException("Bad Connection") rather than as a NullReferenceException at
		// the bridge call further down.
		if (dbconnection == null)
			throw new StoredProcedureException("Bad Connection");
		string tablename = "PJM_MASTER_SETTINGS"; 
						// Placeholders here are the C# parameter names with the __param prefix,
						// not the @ names of the query text, and each must appear with exactly
						// that spelling as a key in wherehashtable for the bridge to pair text
						// with value; all 37 tests are joined by AND, so a row whose SARCHIV is
						// true while false is passed is not matched at all.
						string whereparams = @" STFORM = __paramOriginal_STFORM   AND   SRFORM = __paramOriginal_SRFORM   AND   SSFORM = __paramOriginal_SSFORM   AND   SMFORM = __paramOriginal_SMFORM   AND   SDFORM = __paramOriginal_SDFORM   AND   SFRFORM = __paramOriginal_SFRFORM   AND   SCEFORM = __paramOriginal_SCEFORM   AND   SCOFORM = __paramOriginal_SCOFORM   AND   SSCFORM = __paramOriginal_SSCFORM   AND   SPCFORM = __paramOriginal_SPCFORM   AND   SSHOWCN = __paramOriginal_SSHOWCN   AND   SPREJOB = __paramOriginal_SPREJOB   AND   SINCASD = __paramOriginal_SINCASD   AND   SINCATR = __paramOriginal_SINCATR   AND   SRLSON = __paramOriginal_SRLSON   AND   SLCAT = __paramOriginal_SLCAT   AND   SMCAT = __paramOriginal_SMCAT   AND   SSCAT = __paramOriginal_SSCAT   AND   SECAT = __paramOriginal_SECAT   AND   SOVCAT = __paramOriginal_SOVCAT   AND   SOTCAT = __paramOriginal_SOTCAT   AND   SACITEM = __paramOriginal_SACITEM   AND   SFRIWSC = __paramOriginal_SFRIWSC   AND   SFRILBR = __paramOriginal_SFRILBR   AND   SFRISUB = __paramOriginal_SFRISUB   AND   SFRIEQP = __paramOriginal_SFRIEQP   AND   SFRIMAT = __paramOriginal_SFRIMAT   AND   SFRIWAP = __paramOriginal_SFRIWAP   AND   SFRIXWC = __paramOriginal_SFRIXWC   AND   SFRIEVT = __paramOriginal_SFRIEVT   AND   SFRIVST = __paramOriginal_SFRIVST   AND   SFRIPR = __paramOriginal_SFRIPR   AND   SFRIJRN = __paramOriginal_SFRIJRN   AND   SARCHIV = __paramOriginal_SARCHIV   AND   SOPSTMP = __paramOriginal_SOPSTMP   AND   SDTSTMP = __paramOriginal_SDTSTMP   AND   STMSTMP = __paramOriginal_STMSTMP "; 
						// Hashtable.Add throws ArgumentException on a repeated key, so each
						// placeholder may be added only once; bool arguments are boxed and string
						// arguments, null included, are stored as passed.
						Hashtable wherehashtable = new Hashtable(); 
      wherehashtable.Add("__paramOriginal_STFORM", __paramOriginal_STFORM);
      wherehashtable.Add("__paramOriginal_SRFORM", __paramOriginal_SRFORM);
      wherehashtable.Add("__paramOriginal_SSFORM", __paramOriginal_SSFORM);
      wherehashtable.Add("__paramOriginal_SMFORM", __paramOriginal_SMFORM);
      wherehashtable.Add("__paramOriginal_SDFORM", __paramOriginal_SDFORM);
      wherehashtable.Add("__paramOriginal_SFRFORM", __paramOriginal_SFRFORM);
      wherehashtable.Add("__paramOriginal_SCEFORM", __paramOriginal_SCEFORM);
      wherehashtable.Add("__paramOriginal_SCOFORM", __paramOriginal_SCOFORM);
      wherehashtable.Add("__paramOriginal_SSCFORM", __paramOriginal_SSCFORM);
      wherehashtable.Add("__paramOriginal_SPCFORM", __paramOriginal_SPCFORM);
      wherehashtable.Add("__paramOriginal_SSHOWCN", __paramOriginal_SSHOWCN);
      wherehashtable.Add("__paramOriginal_SPREJOB", __paramOriginal_SPREJOB);
      wherehashtable.Add("__paramOriginal_SINCASD", __paramOriginal_SINCASD);
      wherehashtable.Add("__paramOriginal_SINCATR", __paramOriginal_SINCATR);
      wherehashtable.Add("__paramOriginal_SRLSON", __paramOriginal_SRLSON);
      wherehashtable.Add("__paramOriginal_SLCAT", __paramOriginal_SLCAT);
      wherehashtable.Add("__paramOriginal_SMCAT", __paramOriginal_SMCAT);
      wherehashtable.Add("__paramOriginal_SSCAT", __paramOriginal_SSCAT);
      wherehashtable.Add("__paramOriginal_SECAT", __paramOriginal_SECAT);
      wherehashtable.Add("__paramOriginal_SOVCAT", __paramOriginal_SOVCAT);
      wherehashtable.Add("__paramOriginal_SOTCAT", __paramOriginal_SOTCAT);
      wherehashtable.Add("__paramOriginal_SACITEM", __paramOriginal_SACITEM);
      wherehashtable.Add("__paramOriginal_SFRIWSC", __paramOriginal_SFRIWSC);
      wherehashtable.Add("__paramOriginal_SFRILBR", __paramOriginal_SFRILBR);
      wherehashtable.Add("__paramOriginal_SFRISUB", __paramOriginal_SFRISUB);
      wherehashtable.Add("__paramOriginal_SFRIEQP", __paramOriginal_SFRIEQP);
      wherehashtable.Add("__paramOriginal_SFRIMAT", __paramOriginal_SFRIMAT);
      wherehashtable.Add("__paramOriginal_SFRIWAP", __paramOriginal_SFRIWAP);
      wherehashtable.Add("__paramOriginal_SFRIXWC", __paramOriginal_SFRIXWC);
      wherehashtable.Add("__paramOriginal_SFRIEVT", __paramOriginal_SFRIEVT);
      wherehashtable.Add("__paramOriginal_SFRIVST", __paramOriginal_SFRIVST);
      wherehashtable.Add("__paramOriginal_SFRIPR", __paramOriginal_SFRIPR);
      wherehashtable.Add("__paramOriginal_SFRIJRN", __paramOriginal_SFRIJRN);
      wherehashtable.Add("__paramOriginal_SARCHIV", __paramOriginal_SARCHIV);
      wherehashtable.Add("__paramOriginal_SOPSTMP", __paramOriginal_SOPSTMP);
      // The two timestamp parameters are typed object rather than DateTime, so whatever the caller
      // passes for them goes into the table unchanged and unchecked by the compiler.
      wherehashtable.Add("__paramOriginal_SDTSTMP", __paramOriginal_SDTSTMP);
      wherehashtable.Add("__paramOriginal_STMSTMP", __paramOriginal_STMSTMP);

						// Zero is the starting value; the out argument of the bridge call that
						// follows sets the final count.
						recordsaffected = 0;
						// A delete needs only where values, so null fills the field-hashtable
						// slot, and this overload takes no result DataTable, which matches the
						// void return.
						dbconnection.ExecuteNonQuery(tablename, whereparams, wherehashtable, null, QueryType.DELETEALL, out recordsaffected);
						
	}

	/// <summary>
	/// spPJMProcessing reads the single column SLSTBAT from PJM_MASTER_PROCESSING_CONTROLS with no
	/// filter; its call string carries no bracketed parameters, only a trailing space after the
	/// name.
	/// </summary>
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJMProcessing ")]
	[StoredProcedureColumns(new string[] {"SLSTBAT"})]
	[StoredProcedureAliasInformation(new string[] {"SLSTBAT"}, new string[] {"SLSTBAT"}, new string[] {"PJM_MASTER_PROCESSING_CONTROLS"}, new string[] {"PJM_MASTER_PROCESSING_CONTROLS"})]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJMProcessing () AS SELECT SLSTBAT FROM PJM_MASTER_PROCESSING_CONTROLS")]
	[StoredProcedureTableName("PJM_MASTER_PROCESSING_CONTROLS")]
	public static DataSet spPJMProcessing(IDataBridge dbconnection, out int recordsaffected)
	{
		if (dbconnection == null)
			throw new StoredProcedureException("Bad Connection");
		DataSet storedProcedure = new DataSet();
						// The column list holds just SLSTBAT, the same name given in
						// StoredProcedureColumns, so the scan is asked for that column alone.
						StringCollection columnsarray = new StringCollection();
      columnsarray.Add("SLSTBAT");
						string tablename = "PJM_MASTER_PROCESSING_CONTROLS"; 
						// An empty where text together with empty where, orderby and offsets
						// hashtables asks for every row, unsorted and without offsets; empty
						// collections are passed, not null.
						string whereparams = ""; 
						Hashtable wherehashtable = new Hashtable(); 
						Hashtable orderby = new Hashtable(); 
						Hashtable offsets = new Hashtable(); 
						recordsaffected = 0;
						DataTable tempDataTable = null;
											
										// LockAction.NOLOCK marks this as a plain read, and the
										// final empty string is passed through to the bridge as
										// is.
										tempDataTable = dbconnection.ExecuteScan(tablename, whereparams, wherehashtable, orderby, columnsarray, offsets, LockAction.NOLOCK, "");
										 // The returned table is added before the null test, so
										 // when a table comes back it is always Tables[0] of the
										 // new DataSet.
										 storedProcedure.Tables.Add(tempDataTable);
			// The count is taken only when a table came back; with three rows returned
			// recordsaffected becomes 3, and otherwise it keeps the 0 set above.
			if (tempDataTable != null)
			{
        // Setting the default view's Sort to an empty string leaves the view in the table's own
        // row order.
        storedProcedure.Tables[0].DefaultView.Sort = "";
				recordsaffected = storedProcedure.Tables[0].Rows.Count;
			}
      return storedProcedure;
	}

	/// <summary>
	/// spPJMProcessing_INSERT writes one row whose only column, SLSTBAT, takes the passed string.
	/// </summary>
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJMProcessing_INSERT [!String:SLSTBAT:Default:@SLSTBAT]")]
	[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJM_MASTER_PROCESSING_CONTROLS"}, new string[] {"PJM_MASTER_PROCESSING_CONTROLS"})]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJMProcessing_INSERT (@SLSTBAT System.String) AS INSERT INTO PJM_MASTER_PROCESSING_CONTROLS (SLSTBAT) VALUES(@SLSTBAT)")]
	[StoredProcedureTableName("PJM_MASTER_PROCESSING_CONTROLS")]
	public static System.Data.DataTable spPJMProcessing_INSERT(string __paramSLSTBAT, IDataBridge dbconnection, out int recordsaffected)
	{
		if (dbconnection == null)
			throw new StoredProcedureException("Bad Connection");
                
		// insertFields maps the column name to the value to write, while insertVariables maps the
		// placeholder name to the same value; the where text stays empty because an insert matches
		// no existing rows.
		recordsaffected = 0;
		Hashtable insertFields = new Hashtable(); 
      insertFields.Add("SLSTBAT", __paramSLSTBAT);
		
		Hashtable insertVariables = new Hashtable();
		insertVariables.Add("__paramSLSTBAT", __paramSLSTBAT);
		// The bridge may fill storedProc; if it still has no columns afterwards the method returns
		// null, so callers must test the result before using it.
		DataTable storedProc = new DataTable();
      dbconnection.ExecuteNonQuery("PJM_MASTER_PROCESSING_CONTROLS", "", insertVariables, insertFields, QueryType.INSERT, storedProc, out recordsaffected);
		if (storedProc.Columns.Count > 0)
		{
			return storedProc;
		}
		return null;
	}

	/// <summary>
	/// spPJMProcessing_UPDATE sets SLSTBAT to a new value on the rows whose SLSTBAT equals the old
	/// one; with old "A" and new "B", every row holding "A" is asked to become "B".
	/// </summary>
	[StoredProcedureTableName("PJM_MASTER_PROCESSING_CONTROLS")]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJMProcessing_UPDATE [!String:SLSTBAT:Default:@SLSTBAT], [!String:SLSTBAT:Original:@Original_SLSTBAT]")]
	[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJM_MASTER_PROCESSING_CONTROLS"}, new string[] {"PJM_MASTER_PROCESSING_CONTROLS"})]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJMProcessing_UPDATE (@SLSTBAT System.String, @Original_SLSTBAT System.String) AS UPDATE PJM_MASTER_PROCESSING_CONTROLS SET SLSTBAT=@SLSTBAT WHERE SLSTBAT=@Original_SLSTBAT")]
	public static System.Data.DataTable spPJMProcessing_UPDATE(string __paramSLSTBAT, string __paramOriginal_SLSTBAT, IDataBridge dbconnection, out int recordsaffected)
	{
		if (dbconnection == null)
			throw new StoredProcedureException("Bad Connection");
                
		recordsaffected = 0;
		string tablename = "PJM_MASTER_PROCESSING_CONTROLS"; 
		// The placeholder __paramOriginal_SLSTBAT must match the key added to updateVariables
		// below; renaming one without the other leaves the where test without a value.
		string whereparams = " SLSTBAT = __paramOriginal_SLSTBAT "; 
		Hashtable updateFields = new Hashtable(); 
      // updateFields is keyed by column name and carries the new value that is written.
      updateFields.Add("SLSTBAT", __paramSLSTBAT);
		Hashtable updateVariables = new Hashtable();
		// The __paramSLSTBAT entry is not named in the where text; it mirrors the new value next
		// to the old one, which the where test does use.
		updateVariables.Add("__paramSLSTBAT", __paramSLSTBAT);
		updateVariables.Add("__paramOriginal_SLSTBAT", __paramOriginal_SLSTBAT);
		// As with the insert, a storedProc that comes back without columns makes the method return
		// null.
		DataTable storedProc = new DataTable();
      dbconnection.ExecuteNonQuery(tablename, whereparams, updateVariables, updateFields, QueryType.UPDATE, storedProc, out recordsaffected);
		if (storedProc.Columns.Count > 0)
		{
			return storedProc;
		}
		return null;
	}

	/// <summary>
	/// spPJMProcessing_DELETE removes the PJM_MASTER_PROCESSING_CONTROLS rows whose SLSTBAT equals
	/// the passed value, through the same DELETEALL path as the settings delete.
	/// </summary>
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJMProcessing_DELETE [!String:SLSTBAT:Original:@Original_SLSTBAT]")]
	[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJM_MASTER_PROCESSING_CONTROLS"}, new string[] {"PJM_MASTER_PROCESSING_CONTROLS"})]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJMProcessing_DELETE (@Original_SLSTBAT System.String) AS DELETE FROM PJM_MASTER_PROCESSING_CONTROLS WHERE SLSTBAT=@Original_SLSTBAT")]
	[StoredProcedureTableName("PJM_MASTER_PROCESSING_CONTROLS")]
	public static void spPJMProcessing_DELETE(string __paramOriginal_SLSTBAT, IDataBridge dbconnection, out int recordsaffected)
	{
		if (dbconnection == null)
			throw new StoredProcedureException("Bad Connection");
		string tablename = "PJM_MASTER_PROCESSING_CONTROLS"; 
						string whereparams = " SLSTBAT = __paramOriginal_SLSTBAT "; 
						Hashtable wherehashtable = new Hashtable(); 
      wherehashtable.Add("__paramOriginal_SLSTBAT", __paramOriginal_SLSTBAT);

						recordsaffected = 0;
						// No field hashtable is passed for a delete; the count of removed rows
						// comes back only through recordsaffected, since the method returns
						// nothing.
						dbconnection.ExecuteNonQuery(tablename, whereparams, wherehashtable, null, QueryType.DELETEALL, out recordsaffected);
						
	}

	/// <summary>
	/// spPJTaskToLock looks up the PJM_MASTER_PROGRAM_LOCK rows whose PLMAIN and PLSUB equal the
	/// two byte arguments, without a lock; a recordsaffected of 0 means no row holds that pair, and
	/// the byte type confines both values to 0 through 255.
	/// </summary>
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJTaskToLock [!Byte:mainID:Default:@mainID], [!Byte:subID:Default:@subID]")]
	[StoredProcedureColumns(new string[] {"PLMAIN", "PLSUB"})]
	[StoredProcedureAliasInformation(new string[] {"PLMAIN", "PLSUB"}, new string[] {"PLMAIN", "PLSUB"}, new string[] {"PJM_MASTER_PROGRAM_LOCK"}, new string[] {"PJM_MASTER_PROGRAM_LOCK"})]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJTaskToLock(@mainID System.Byte, @subID System.Byte) AS SELECT PLMAIN, PLSUB FROM PJM_MASTER_PROGRAM_LOCK WHERE PLMAIN=@mainID and PLSUB=@subID")]
	[StoredProcedureTableName("PJM_MASTER_PROGRAM_LOCK")]
	public static DataSet spPJTaskToLock(byte __parammainID, byte __paramsubID, IDataBridge dbconnection, out int recordsaffected)
	{
		if (dbconnection == null)
			throw new StoredProcedureException("Bad Connection");
		DataSet storedProcedure = new DataSet();
						StringCollection columnsarray = new StringCollection();
      columnsarray.Add("PLMAIN");
      columnsarray.Add("PLSUB");
						string tablename = "PJM_MASTER_PROGRAM_LOCK"; 
						// The query text names these @mainID and @subID, but the where text uses
						// __parammainID and __paramsubID, the spellings keyed in wherehashtable
						// below.
						string whereparams = " PLMAIN = __parammainID   AND   PLSUB = __paramsubID "; 
						Hashtable wherehashtable = new Hashtable(); 
      wherehashtable.Add("__parammainID", __parammainID);
      wherehashtable.Add("__paramsubID", __paramsubID);
						Hashtable orderby = new Hashtable(); 
						Hashtable offsets = new Hashtable(); 
						recordsaffected = 0;
						DataTable tempDataTable = null;
											
										// LockAction.NOLOCK is the only difference from
										// spPJLockTask, which builds the same scan with
										// LockAction.LOCK.
										tempDataTable = dbconnection.ExecuteScan(tablename, whereparams, wherehashtable, orderby, columnsarray, offsets, LockAction.NOLOCK, "");
										 storedProcedure.Tables.Add(tempDataTable);
			if (tempDataTable != null)
			{
        storedProcedure.Tables[0].DefaultView.Sort = "";
				recordsaffected = storedProcedure.Tables[0].Rows.Count;
			}
      return storedProcedure;
	}

	/// <summary>
	/// spPJTaskToLock_INSERT adds one PLMAIN and PLSUB pair to PJM_MASTER_PROGRAM_LOCK, keyed in
	/// insertFields by column name and in insertVariables by placeholder name.
	/// </summary>
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJTaskToLock_INSERT [!Byte:PLMAIN:Default:@PLMAIN], [!Byte:PLSUB:Default:@PLSUB]")]
	[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJM_MASTER_PROGRAM_LOCK"}, new string[] {"PJM_MASTER_PROGRAM_LOCK"})]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJTaskToLock_INSERT (@PLMAIN System.Byte, @PLSUB System.Byte) AS INSERT INTO PJM_MASTER_PROGRAM_LOCK (PLMAIN, PLSUB) VALUES(@PLMAIN, @PLSUB)")]
	[StoredProcedureTableName("PJM_MASTER_PROGRAM_LOCK")]
	public static System.Data.DataTable spPJTaskToLock_INSERT(byte __paramPLMAIN, byte __paramPLSUB, IDataBridge dbconnection, out int recordsaffected)
	{
		if (dbconnection == null)
			throw new StoredProcedureException("Bad Connection");
                
		recordsaffected = 0;
		Hashtable insertFields = new Hashtable(); 
      insertFields.Add("PLMAIN", __paramPLMAIN);
      insertFields.Add("PLSUB", __paramPLSUB);
		
		Hashtable insertVariables = new Hashtable();
		insertVariables.Add("__paramPLMAIN", __paramPLMAIN);
		insertVariables.Add("__paramPLSUB", __paramPLSUB);
		// A storedProc left without columns by the bridge makes the method return null instead of
		// an empty table.
		DataTable storedProc = new DataTable();
      dbconnection.ExecuteNonQuery("PJM_MASTER_PROGRAM_LOCK", "", insertVariables, insertFields, QueryType.INSERT, storedProc, out recordsaffected);
		if (storedProc.Columns.Count > 0)
		{
			return storedProc;
		}
		return null;
	}

	/// <summary>
	/// spPJLockTask matches the same PLMAIN and PLSUB pair as spPJTaskToLock, and its query text
	/// reads SELECT AND LOCK.
	/// </summary>
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJLockTask [!Byte:mainID:Default:@mainID], [!Byte:subID:Default:@subID]")]
	[StoredProcedureColumns(new string[] {"PLMAIN", "PLSUB"})]
	[StoredProcedureTableName("PJM_MASTER_PROGRAM_LOCK")]
	[StoredProcedureAliasInformation(new string[] {"PLMAIN", "PLSUB"}, new string[] {"PLMAIN", "PLSUB"}, new string[] {"PJM_MASTER_PROGRAM_LOCK"}, new string[] {"PJM_MASTER_PROGRAM_LOCK"})]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJLockTask(@mainID System.Byte, @subID System.Byte) AS SELECT AND LOCK PLMAIN, PLSUB FROM PJM_MASTER_PROGRAM_LOCK WHERE PLMAIN=@mainID and PLSUB=@subID")]
	public static DataSet spPJLockTask(byte __parammainID, byte __paramsubID, IDataBridge dbconnection, out int recordsaffected)
	{
		if (dbconnection == null)
			throw new StoredProcedureException("Bad Connection");
		DataSet storedProcedure = new DataSet();
						StringCollection columnsarray = new StringCollection();
      columnsarray.Add("PLMAIN");
      columnsarray.Add("PLSUB");
						string tablename = "PJM_MASTER_PROGRAM_LOCK"; 
						string whereparams = " PLMAIN = __parammainID   AND   PLSUB = __paramsubID "; 
						Hashtable wherehashtable = new Hashtable(); 
      wherehashtable.Add("__parammainID", __parammainID);
      wherehashtable.Add("__paramsubID", __paramsubID);
						Hashtable orderby = new Hashtable(); 
						Hashtable offsets = new Hashtable(); 
						recordsaffected = 0;
						DataTable tempDataTable = null;
											
										// LockAction.LOCK is what the query text calls SELECT AND
										// LOCK; spPJUnlockTask passes LockAction.UNLOCK for the
										// same table.
										tempDataTable = dbconnection.ExecuteScan(tablename, whereparams, wherehashtable, orderby, columnsarray, offsets, LockAction.LOCK, "");
										 storedProcedure.Tables.Add(tempDataTable);
			if (tempDataTable != null)
			{
        storedProcedure.Tables[0].DefaultView.Sort = "";
				recordsaffected = storedProcedure.Tables[0].Rows.Count;
			}
      return storedProcedure;
	}

	/// <summary>
	/// spPJUnlockTask takes no key values: its where text, column list and hashtables are all
	/// empty, and the scan carries only LockAction.UNLOCK, matching the query text UNLOCK
	/// PJM_MASTER_PROGRAM_LOCK.
	/// </summary>
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJUnlockTask ")]
	[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJM_MASTER_PROGRAM_LOCK"}, new string[] {"PJM_MASTER_PROGRAM_LOCK"})]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJUnlockTask() AS UNLOCK PJM_MASTER_PROGRAM_LOCK")]
	[StoredProcedureTableName("PJM_MASTER_PROGRAM_LOCK")]
	public static DataSet spPJUnlockTask(IDataBridge dbconnection, out int recordsaffected)
	{
		if (dbconnection == null)
			throw new StoredProcedureException("Bad Connection");
		DataSet storedProcedure = new DataSet();
						// The column list stays empty, unlike the lock and lookup scans, which ask
						// for PLMAIN and PLSUB.
						StringCollection columnsarray = new StringCollection();
						string tablename = "PJM_MASTER_PROGRAM_LOCK"; 
						string whereparams = ""; 
						Hashtable wherehashtable = new Hashtable(); 
						Hashtable orderby = new Hashtable(); 
						Hashtable offsets = new Hashtable(); 
						recordsaffected = 0;
						DataTable tempDataTable = null;
											
										tempDataTable = dbconnection.ExecuteScan(tablename, whereparams, wherehashtable, orderby, columnsarray, offsets, LockAction.UNLOCK, "");
										 storedProcedure.Tables.Add(tempDataTable);
			if (tempDataTable != null)
			{
        storedProcedure.Tables[0].DefaultView.Sort = "";
				// recordsaffected here is the row count of whatever table the unlock scan returns,
				// 0 if none came back.
				recordsaffected = storedProcedure.Tables[0].Rows.Count;
			}
      return storedProcedure;
	}

	/// <summary>
	/// spAllJobs reads every row of PJM_MASTER_JOB with no filter, order or lock.
	/// </summary>
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllJobs ")]
	[StoredProcedureColumns(new string[] {"*"})]
	[StoredProcedureTableName("PJM_MASTER_JOB")]
	[StoredProcedureAliasInformation(new string[] {"*"}, new string[] {"*"}, new string[] {"PJM_MASTER_JOB"}, new string[] {"PJM_MASTER_JOB"})]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllJobs() AS SELECT * FROM PJM_MASTER_JOB")]
	public static DataSet spAllJobs(IDataBridge dbconnection, out int recordsaffected)
	{
		if (dbconnection == null)
			throw new StoredProcedureException("Bad Connection");
		DataSet storedProcedure = new DataSet();
						// The attributes list "*", yet columnsarray is left empty; which columns
						// an empty list yields is left to ExecuteScan.
						StringCollection columnsarray = new StringCollection();
						string tablename = "PJM_MASTER_JOB"; 
						string whereparams = ""; 
						Hashtable wherehashtable = new Hashtable(); 
						Hashtable orderby = new Hashtable(); 
						Hashtable offsets = new Hashtable(); 
						recordsaffected = 0;
						DataTable tempDataTable = null;
											
										// The same NOLOCK scan as spPJMProcessing, only on
										// PJM_MASTER_JOB and without a named column.
										tempDataTable = dbconnection.ExecuteScan(tablename, whereparams, wherehashtable, orderby, columnsarray, offsets, LockAction.NOLOCK, "");
										 storedProcedure.Tables.Add(tempDataTable);
			if (tempDataTable != null)
			{
        storedProcedure.Tables[0].DefaultView.Sort = "";
				// recordsaffected equals the number of job rows returned, such as 12 for a table
				// of twelve jobs.
				recordsaffected = storedProcedure.Tables[0].Rows.Count;
			}
      return storedProcedure;
	}

}
}
