/*
 * Runs a set of fixed table reads, and one update, through an IDataBridge connection, with each
 * query exposed as a static method. Every read method follows the same path. It rejects a null
 * connection, lists the columns to return, and maps placeholder names used in its filter text to
 * the caller's arguments in a Hashtable. It then calls ExecuteScan without locking and wraps the
 * resulting DataTable in a new DataSet, reporting the row count through recordsaffected. The
 * methods keep no fields and share no state, so calls can come in any order, provided a connection
 * is supplied. The update method uses ExecuteNonQuery instead and returns a DataTable or null.
 */
namespace Sage.ELNETIA.FieldReportsData
{
	public partial class StoredProcedures
	{
		/// <summary>
		/// Reads the PPAYID, PDESC and PCAT columns from a table whose name is not fixed. The table
		/// name comes from the caller's __paramPRSFile value, which is first resolved through the
		/// connection against the PAY name. The attribute lists hold the same three columns that
		/// the body adds, so a change to the selected columns must be made in both places.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"PPAYID","PDESC","PCAT"}, new string[]{"PPAYID","PDESC","PCAT"}, new string[]{"__paramPRSFile<PRS_SYSTEM_PAY|PAY>"}, new string[]{"__paramPRSFile<PRS_SYSTEM_PAY|PAY>"})]
		[Sage.Data.ELNETIA.StoredProcedureTableName("__paramPRSFile<PRS_SYSTEM_PAY|PAY>")]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetAllPRDesc [!String:PRSFile:Default:@PRSFile]")]
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[]{"PPAYID","PDESC","PCAT"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQuery("CREATE PROCEDURE GetAllPRDesc (@PRSFile String) AS SELECT PPAYID, PDESC, PCAT FROM @PRSFile<PRS_SYSTEM_PAY|PAY> WHERE PTYPE < 3 AND PSAL = FALSE")]
		public static System.Data.DataSet GetAllPRDesc (string __paramPRSFile, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			// A null connection throws StoredProcedureException before any DataSet or collection
			// is built. Every method below uses the same guard with the same message, so callers
			// see one exception type for a missing connection.
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet myDataSet = new System.Data.DataSet();
			// The order of these names is the column list handed to ExecuteScan. It matches the
			// SELECT list in the query text recorded on the attribute.
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			columns.Add("PPAYID");
			columns.Add("PDESC");
			columns.Add("PCAT");
			// The caller's value is replaced here by the name the connection resolves for it. From
			// this point, the original argument is no longer available inside the method. Any
			// later use of __paramPRSFile sees the resolved name.
			__paramPRSFile = dbconnection.GetTableName(__paramPRSFile, "PAY");
			System.Collections.Hashtable param = new System.Collections.Hashtable();
			// The key "__paramPRSFile" is also the table argument passed to ExecuteScan below. The
			// resolved name stored under that key therefore identifies the table to scan, so the
			// key and the scan's table argument must stay spelled the same. Hashtable.Add throws
			// ArgumentException on a duplicate key, so each placeholder may be added only once.
			param.Add("__paramPRSFile", __paramPRSFile);
			// No joins and no calculated fields are used. Both tables are passed empty, and this
			// holds for every read in this class.
			System.Collections.Hashtable joinedTablesInformation = new System.Collections.Hashtable();
			System.Collections.Hashtable calculatedFieldsInformation = new System.Collections.Hashtable();
			// An out parameter must be assigned on every path that returns. The count is only
			// taken when a table comes back, so this zero is what the caller gets otherwise.
			recordsaffected = 0;
			System.Data.DataTable table = null;
			// The filter keeps only rows where PTYPE is below 3 and PSAL is false. For example, a
			// row with PTYPE 2 and PSAL false is returned, while a row with PTYPE 3 is not.
			// LockAction.None asks the bridge to read without taking locks.
			table = dbconnection.ExecuteScan("__paramPRSFile", " PTYPE < 3   AND   PSAL = FALSE ", param, joinedTablesInformation, columns, calculatedFieldsInformation, Sage.Data.ELNETIA.LockAction.None, "");
			// The scanned table becomes the DataSet's only table, so index 0 below always refers
			// to it.
			myDataSet.Tables.Add(table);
			if (table != null)
			{
				// Setting an empty sort string clears any sort order on the default view. The view
				// then presents rows in the order the scan returned them.
				myDataSet.Tables[0].DefaultView.Sort = "";
				// The reported count is the number of rows scanned into the table. A filter that
				// matches nothing gives 0.
				recordsaffected = myDataSet.Tables[0].Rows.Count;
			}
			return myDataSet;
		}

		/// <summary>
		/// Reads every column of the settings table, with no filter and no parameters. The "*" in
		/// the attribute lists matches the SELECT * recorded in the query text.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[]{"*"})]
		[Sage.Data.ELNETIA.StoredProcedureTableName("PJM_MASTER_SETTINGS")]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetPJSettings ")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"*"}, new string[]{"*"}, new string[]{"PJM_MASTER_SETTINGS"}, new string[]{"PJM_MASTER_SETTINGS"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQuery("CREATE PROCEDURE GetPJSettings() AS SELECT * FROM PJM_MASTER_SETTINGS")]
		public static System.Data.DataSet GetPJSettings (Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet myDataSet = new System.Data.DataSet();
			// The column collection is left empty here, which matches the "*" column list on the
			// attributes. Unlike the other reads, this method names no columns.
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable param = new System.Collections.Hashtable();
			System.Collections.Hashtable joinedTablesInformation = new System.Collections.Hashtable();
			System.Collections.Hashtable calculatedFieldsInformation = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable table = null;
			// An empty filter string matches the query text, which has no WHERE clause. Every row
			// of PJM_MASTER_SETTINGS is therefore read.
			table = dbconnection.ExecuteScan("PJM_MASTER_SETTINGS", "", param, joinedTablesInformation, columns, calculatedFieldsInformation, Sage.Data.ELNETIA.LockAction.None, "");
			myDataSet.Tables.Add(table);
			if (table != null)
			{
				myDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = myDataSet.Tables[0].Rows.Count;
			}
			return myDataSet;
		}

		/// <summary>
		/// Lists the EQUIP and EDESC columns of every equipment record. The method takes no
		/// arguments besides the connection, so the parameter table stays empty.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[]{"EQUIP","EDESC"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQuery("CREATE PROCEDURE GetAllEquipment () AS SELECT EQUIP,EDESC FROM EQM_MASTER_EQUIPMENT")]
		[Sage.Data.ELNETIA.StoredProcedureTableName("EQM_MASTER_EQUIPMENT")]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetAllEquipment ")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"EQUIP","EDESC"}, new string[]{"EQUIP","EDESC"}, new string[]{"EQM_MASTER_EQUIPMENT"}, new string[]{"EQM_MASTER_EQUIPMENT"})]
		public static System.Data.DataSet GetAllEquipment (Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet myDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			columns.Add("EQUIP");
			columns.Add("EDESC");
			System.Collections.Hashtable param = new System.Collections.Hashtable();
			System.Collections.Hashtable joinedTablesInformation = new System.Collections.Hashtable();
			System.Collections.Hashtable calculatedFieldsInformation = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable table = null;
			// No filter is applied. If the equipment table has 40 rows, the DataSet holds 40 rows
			// and recordsaffected is 40.
			table = dbconnection.ExecuteScan("EQM_MASTER_EQUIPMENT", "", param, joinedTablesInformation, columns, calculatedFieldsInformation, Sage.Data.ELNETIA.LockAction.None, "");
			myDataSet.Tables.Add(table);
			if (table != null)
			{
				myDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = myDataSet.Tables[0].Rows.Count;
			}
			return myDataSet;
		}

		/// <summary>
		/// Reads the SLSTBAT column from every row of the processing controls table. Callers get
		/// all rows, because the query applies no filter.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureOriginalQuery("CREATE PROCEDURE spGetLastPRBatch () AS SELECT SLSTBAT FROM PJM_MASTER_PROCESSING_CONTROLS")]
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[]{"SLSTBAT"})]
		[Sage.Data.ELNETIA.StoredProcedureTableName("PJM_MASTER_PROCESSING_CONTROLS")]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spGetLastPRBatch ")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"SLSTBAT"}, new string[]{"SLSTBAT"}, new string[]{"PJM_MASTER_PROCESSING_CONTROLS"}, new string[]{"PJM_MASTER_PROCESSING_CONTROLS"})]
		public static System.Data.DataSet spGetLastPRBatch (Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet myDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			columns.Add("SLSTBAT");
			System.Collections.Hashtable param = new System.Collections.Hashtable();
			System.Collections.Hashtable joinedTablesInformation = new System.Collections.Hashtable();
			System.Collections.Hashtable calculatedFieldsInformation = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable table = null;
			// The filter string is empty, so the result is not narrowed to a single row. If the
			// table holds more than one row, each one's SLSTBAT value is returned.
			table = dbconnection.ExecuteScan("PJM_MASTER_PROCESSING_CONTROLS", "", param, joinedTablesInformation, columns, calculatedFieldsInformation, Sage.Data.ELNETIA.LockAction.None, "");
			myDataSet.Tables.Add(table);
			if (table != null)
			{
				myDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = myDataSet.Tables[0].Rows.Count;
			}
			return myDataSet;
		}

		/// <summary>
		/// Updates SLSTBAT, but only in rows that still hold the value the caller read earlier.
		/// This is why both the new value and the original value are required. The attribute's
		/// empty column lists reflect that the statement returns no columns.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{}, new string[]{}, new string[]{"PJM_MASTER_PROCESSING_CONTROLS"}, new string[]{"PJM_MASTER_PROCESSING_CONTROLS"})]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spGetLastPRBatch_UPDATE [!String:SLSTBAT:Default:@SLSTBAT], [!String:SLSTBAT:Original:@Original_SLSTBAT]")]
		[Sage.Data.ELNETIA.StoredProcedureTableName("PJM_MASTER_PROCESSING_CONTROLS")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQuery("CREATE PROCEDURE spGetLastPRBatch_UPDATE (@SLSTBAT System.String, @Original_SLSTBAT System.String) AS UPDATE PJM_MASTER_PROCESSING_CONTROLS SET SLSTBAT=@SLSTBAT WHERE SLSTBAT=@Original_SLSTBAT")]
		public static System.Data.DataTable spGetLastPRBatch_UPDATE (string __paramSLSTBAT, string __paramOriginal_SLSTBAT, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			// This is assigned before the call, although ExecuteNonQuery also writes it through
			// its own out argument. Because of this, the out parameter is assigned on every path
			// that returns.
			recordsaffected = 0;
			// Unlike the reads, the column set here is a Hashtable that maps each column to be
			// written to its new value. In this case, SLSTBAT is mapped to __paramSLSTBAT.
			System.Collections.Hashtable columns = new System.Collections.Hashtable();
			columns.Add("SLSTBAT", __paramSLSTBAT);
			// Both values are stored as parameters under the names used in the UPDATE text. Only
			// __paramOriginal_SLSTBAT is referenced by the filter below.
			System.Collections.Hashtable param = new System.Collections.Hashtable();
			param.Add("__paramSLSTBAT", __paramSLSTBAT);
			param.Add("__paramOriginal_SLSTBAT", __paramOriginal_SLSTBAT);
			// This empty table is handed to ExecuteNonQuery so that it can fill in any result. The
			// check after the call decides from its column count whether anything came back.
			System.Data.DataTable table = new System.Data.DataTable();
			// The filter matches rows whose current SLSTBAT equals the original value. For
			// example, with original "12" and new "13", only rows still holding "12" become "13".
			// If another process has already changed the value, nothing matches, and the count
			// reported through recordsaffected reflects that.
			dbconnection.ExecuteNonQuery("PJM_MASTER_PROCESSING_CONTROLS", " SLSTBAT = __paramOriginal_SLSTBAT ", param, columns, Sage.Data.ELNETIA.QueryType.Update, table, out recordsaffected);
			// A table counts as a result only when the call gave it columns. Otherwise the method
			// returns null, so callers must handle a null return even after a successful update.
			if (table.Columns.Count > 0)
			{
				return table;
			}
			return null;
		}

		/// <summary>
		/// Reads JOB and JPCTCP for the job whose key equals the argument. This is the broadest of
		/// the four percent-complete reads; the following ones each add one more key.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"JOB","JPCTCP"}, new string[]{"JOB","JPCTCP"}, new string[]{"JCM_MASTER_JOB"}, new string[]{"JCM_MASTER_JOB"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQuery("CREATE PROCEDURE GetPercentCompleteByJob (@JOB String) AS SELECT JOB,JPCTCP FROM JCM_MASTER_JOB WHERE JOB = @JOB")]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetPercentCompleteByJob [!String:JOB:Default:@JOB]")]
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[]{"JOB","JPCTCP"})]
		[Sage.Data.ELNETIA.StoredProcedureTableName("JCM_MASTER_JOB")]
		public static System.Data.DataSet GetPercentCompleteByJob (string __paramJOB, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet myDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			columns.Add("JOB");
			columns.Add("JPCTCP");
			System.Collections.Hashtable param = new System.Collections.Hashtable();
			// The key "__paramJOB" must match the placeholder written in the filter text below,
			// character for character.
			param.Add("__paramJOB", __paramJOB);
			System.Collections.Hashtable joinedTablesInformation = new System.Collections.Hashtable();
			System.Collections.Hashtable calculatedFieldsInformation = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable table = null;
			// This is an equality filter on JOB. Passing "100" returns rows whose JOB is "100",
			// usually one row when JOB is unique, and recordsaffected then equals 1.
			table = dbconnection.ExecuteScan("JCM_MASTER_JOB", " JOB = __paramJOB ", param, joinedTablesInformation, columns, calculatedFieldsInformation, Sage.Data.ELNETIA.LockAction.None, "");
			myDataSet.Tables.Add(table);
			if (table != null)
			{
				myDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = myDataSet.Tables[0].Rows.Count;
			}
			return myDataSet;
		}

		/// <summary>
		/// Reads percent complete at the job-plus-extra level. It narrows the job read by also
		/// requiring EXTRA to equal the second argument.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[]{"XJOB","EXTRA","XPCTCP"})]
		[Sage.Data.ELNETIA.StoredProcedureTableName("JCM_MASTER_EXTRA")]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetPercentCompleteByExtra [!String:JOB:Default:@JOB], [!String:EXTRA:Default:@EXTRA]")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"XJOB","EXTRA","XPCTCP"}, new string[]{"XJOB","EXTRA","XPCTCP"}, new string[]{"JCM_MASTER_EXTRA"}, new string[]{"JCM_MASTER_EXTRA"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQuery("CREATE PROCEDURE GetPercentCompleteByExtra (@JOB String, @EXTRA String) AS SELECT XJOB,EXTRA,XPCTCP FROM JCM_MASTER_EXTRA WHERE XJOB = @JOB AND EXTRA = @EXTRA")]
		public static System.Data.DataSet GetPercentCompleteByExtra (string __paramJOB, string __paramEXTRA, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet myDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			columns.Add("XJOB");
			columns.Add("EXTRA");
			columns.Add("XPCTCP");
			System.Collections.Hashtable param = new System.Collections.Hashtable();
			param.Add("__paramJOB", __paramJOB);
			param.Add("__paramEXTRA", __paramEXTRA);
			System.Collections.Hashtable joinedTablesInformation = new System.Collections.Hashtable();
			System.Collections.Hashtable calculatedFieldsInformation = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable table = null;
			// Both conditions must hold. For example, JOB "100" with EXTRA "1" returns only the
			// rows where XJOB is "100" and EXTRA is "1". The parameter JOB is compared against the
			// column XJOB, not a column named JOB.
			table = dbconnection.ExecuteScan("JCM_MASTER_EXTRA", " XJOB = __paramJOB   AND   EXTRA = __paramEXTRA ", param, joinedTablesInformation, columns, calculatedFieldsInformation, Sage.Data.ELNETIA.LockAction.None, "");
			myDataSet.Tables.Add(table);
			if (table != null)
			{
				myDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = myDataSet.Tables[0].Rows.Count;
			}
			return myDataSet;
		}

		/// <summary>
		/// Reads PPCTCP for one cost code within a job and extra. The caller's COSTCODE argument is
		/// matched against the PHASE column.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"PJOB","PEXTRA","PHASE","PPCTCP"}, new string[]{"PJOB","PEXTRA","PHASE","PPCTCP"}, new string[]{"JCM_MASTER_COST_CODE"}, new string[]{"JCM_MASTER_COST_CODE"})]
		[Sage.Data.ELNETIA.StoredProcedureTableName("JCM_MASTER_COST_CODE")]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetPercentCompleteByCostCode [!String:JOB:Default:@JOB], [!String:EXTRA:Default:@EXTRA], [!String:COSTCODE:Default:@COSTCODE]")]
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[]{"PJOB","PEXTRA","PHASE","PPCTCP"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQuery("CREATE PROCEDURE GetPercentCompleteByCostCode (@JOB String, @EXTRA String, @COSTCODE String) AS SELECT PJOB,PEXTRA,PHASE,PPCTCP FROM JCM_MASTER_COST_CODE WHERE PJOB = @JOB AND PEXTRA = @EXTRA AND PHASE = @COSTCODE")]
		public static System.Data.DataSet GetPercentCompleteByCostCode (string __paramJOB, string __paramEXTRA, string __paramCOSTCODE, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet myDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			columns.Add("PJOB");
			columns.Add("PEXTRA");
			columns.Add("PHASE");
			columns.Add("PPCTCP");
			System.Collections.Hashtable param = new System.Collections.Hashtable();
			param.Add("__paramJOB", __paramJOB);
			param.Add("__paramEXTRA", __paramEXTRA);
			param.Add("__paramCOSTCODE", __paramCOSTCODE);
			System.Collections.Hashtable joinedTablesInformation = new System.Collections.Hashtable();
			System.Collections.Hashtable calculatedFieldsInformation = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable table = null;
			// There are three keys, all compared with equality. A row is returned only when PJOB,
			// PEXTRA and PHASE all match the three arguments. If any of them differs, the row is
			// left out, and recordsaffected counts only the rows that remain.
			table = dbconnection.ExecuteScan("JCM_MASTER_COST_CODE", " PJOB = __paramJOB   AND   PEXTRA = __paramEXTRA   AND   PHASE = __paramCOSTCODE ", param, joinedTablesInformation, columns, calculatedFieldsInformation, Sage.Data.ELNETIA.LockAction.None, "");
			myDataSet.Tables.Add(table);
			if (table != null)
			{
				myDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = myDataSet.Tables[0].Rows.Count;
			}
			return myDataSet;
		}

		/// <summary>
		/// Reads CPCTCP at the category level, the deepest of the percent-complete reads. It adds a
		/// CATEGORY key to the three keys used by the cost-code read.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureTableName("JCM_MASTER_CATEGORY")]
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[]{"CJOB","CEXTRA","CPHASE","CAT","CPCTCP"})]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetPercentCompleteByCategory [!String:JOB:Default:@JOB], [!String:EXTRA:Default:@EXTRA], [!String:COSTCODE:Default:@COSTCODE], [!String:CATEGORY:Default:@CATEGORY]")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"CJOB","CEXTRA","CPHASE","CAT","CPCTCP"}, new string[]{"CJOB","CEXTRA","CPHASE","CAT","CPCTCP"}, new string[]{"JCM_MASTER_CATEGORY"}, new string[]{"JCM_MASTER_CATEGORY"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQuery("CREATE PROCEDURE GetPercentCompleteByCategory (@JOB String, @EXTRA String, @COSTCODE String, @CATEGORY String) AS SELECT CJOB,CEXTRA,CPHASE,CAT,CPCTCP FROM JCM_MASTER_CATEGORY WHERE CJOB = @JOB AND CEXTRA = @EXTRA AND CPHASE = @COSTCODE AND CAT = @CATEGORY")]
		public static System.Data.DataSet GetPercentCompleteByCategory (string __paramJOB, string __paramEXTRA, string __paramCOSTCODE, string __paramCATEGORY, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet myDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			columns.Add("CJOB");
			columns.Add("CEXTRA");
			columns.Add("CPHASE");
			columns.Add("CAT");
			columns.Add("CPCTCP");
			// There are four placeholders, each added once. Adding a key twice would make
			// Hashtable.Add throw before the scan runs.
			System.Collections.Hashtable param = new System.Collections.Hashtable();
			param.Add("__paramJOB", __paramJOB);
			param.Add("__paramEXTRA", __paramEXTRA);
			param.Add("__paramCOSTCODE", __paramCOSTCODE);
			param.Add("__paramCATEGORY", __paramCATEGORY);
			System.Collections.Hashtable joinedTablesInformation = new System.Collections.Hashtable();
			System.Collections.Hashtable calculatedFieldsInformation = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable table = null;
			// For example, the arguments "100", "1", "0200" and "L" keep only rows with CJOB
			// "100", CEXTRA "1", CPHASE "0200" and CAT "L". The COSTCODE argument is compared
			// against CPHASE.
			table = dbconnection.ExecuteScan("JCM_MASTER_CATEGORY", " CJOB = __paramJOB   AND   CEXTRA = __paramEXTRA   AND   CPHASE = __paramCOSTCODE   AND   CAT = __paramCATEGORY ", param, joinedTablesInformation, columns, calculatedFieldsInformation, Sage.Data.ELNETIA.LockAction.None, "");
			myDataSet.Tables.Add(table);
			if (table != null)
			{
				myDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = myDataSet.Tables[0].Rows.Count;
			}
			return myDataSet;
		}

		/// <summary>
		/// Reads the production unit description and the units-in-place value, together with PDESC,
		/// for one cost code. It uses the same table and the same three-key filter as the cost-code
		/// percent read, but returns a different column list.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetProductionUnitsInPlaceByCostCode [!String:JOB:Default:@JOB], [!String:EXTRA:Default:@EXTRA], [!String:COSTCODE:Default:@COSTCODE]")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQuery("CREATE PROCEDURE GetProductionUnitsInPlaceByCostCode (@JOB String, @EXTRA String, @COSTCODE String) AS SELECT PJOB,PEXTRA,PHASE,PDESC,PPUDESC,PPUIPLC FROM JCM_MASTER_COST_CODE WHERE PJOB = @JOB AND PEXTRA = @EXTRA AND PHASE = @COSTCODE")]
		[Sage.Data.ELNETIA.StoredProcedureTableName("JCM_MASTER_COST_CODE")]
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[]{"PJOB","PEXTRA","PHASE","PDESC","PPUDESC","PPUIPLC"})]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"PJOB","PEXTRA","PHASE","PDESC","PPUDESC","PPUIPLC"}, new string[]{"PJOB","PEXTRA","PHASE","PDESC","PPUDESC","PPUIPLC"}, new string[]{"JCM_MASTER_COST_CODE"}, new string[]{"JCM_MASTER_COST_CODE"})]
		public static System.Data.DataSet GetProductionUnitsInPlaceByCostCode (string __paramJOB, string __paramEXTRA, string __paramCOSTCODE, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet myDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			columns.Add("PJOB");
			columns.Add("PEXTRA");
			columns.Add("PHASE");
			columns.Add("PDESC");
			columns.Add("PPUDESC");
			columns.Add("PPUIPLC");
			System.Collections.Hashtable param = new System.Collections.Hashtable();
			param.Add("__paramJOB", __paramJOB);
			param.Add("__paramEXTRA", __paramEXTRA);
			param.Add("__paramCOSTCODE", __paramCOSTCODE);
			System.Collections.Hashtable joinedTablesInformation = new System.Collections.Hashtable();
			System.Collections.Hashtable calculatedFieldsInformation = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable table = null;
			// The filter text is identical to the other two JCM_MASTER_COST_CODE reads. Only the
			// column collection differs, so the set of matching rows is the same for the same
			// arguments.
			table = dbconnection.ExecuteScan("JCM_MASTER_COST_CODE", " PJOB = __paramJOB   AND   PEXTRA = __paramEXTRA   AND   PHASE = __paramCOSTCODE ", param, joinedTablesInformation, columns, calculatedFieldsInformation, Sage.Data.ELNETIA.LockAction.None, "");
			myDataSet.Tables.Add(table);
			if (table != null)
			{
				myDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = myDataSet.Tables[0].Rows.Count;
			}
			return myDataSet;
		}

		/// <summary>
		/// Returns the description, PDESC, of one cost code along with its three key columns. It
		/// selects a subset of the columns returned by GetProductionUnitsInPlaceByCostCode.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureTableName("JCM_MASTER_COST_CODE")]
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[]{"PJOB","PEXTRA","PHASE","PDESC"})]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetCostCodeDescription [!String:JOB:Default:@JOB], [!String:EXTRA:Default:@EXTRA], [!String:COSTCODE:Default:@COSTCODE]")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"PJOB","PEXTRA","PHASE","PDESC"}, new string[]{"PJOB","PEXTRA","PHASE","PDESC"}, new string[]{"JCM_MASTER_COST_CODE"}, new string[]{"JCM_MASTER_COST_CODE"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQuery("CREATE PROCEDURE GetCostCodeDescription (@JOB String, @EXTRA String, @COSTCODE String) AS SELECT PJOB,PEXTRA,PHASE,PDESC FROM JCM_MASTER_COST_CODE WHERE PJOB = @JOB AND PEXTRA = @EXTRA AND PHASE = @COSTCODE")]
		public static System.Data.DataSet GetCostCodeDescription (string __paramJOB, string __paramEXTRA, string __paramCOSTCODE, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet myDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			columns.Add("PJOB");
			columns.Add("PEXTRA");
			columns.Add("PHASE");
			columns.Add("PDESC");
			System.Collections.Hashtable param = new System.Collections.Hashtable();
			param.Add("__paramJOB", __paramJOB);
			param.Add("__paramEXTRA", __paramEXTRA);
			param.Add("__paramCOSTCODE", __paramCOSTCODE);
			System.Collections.Hashtable joinedTablesInformation = new System.Collections.Hashtable();
			System.Collections.Hashtable calculatedFieldsInformation = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable table = null;
			// The filter matches on job, extra and the PHASE column. An unmatched combination
			// yields an empty table, and recordsaffected is 0.
			table = dbconnection.ExecuteScan("JCM_MASTER_COST_CODE", " PJOB = __paramJOB   AND   PEXTRA = __paramEXTRA   AND   PHASE = __paramCOSTCODE ", param, joinedTablesInformation, columns, calculatedFieldsInformation, Sage.Data.ELNETIA.LockAction.None, "");
			myDataSet.Tables.Add(table);
			if (table != null)
			{
				myDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = myDataSet.Tables[0].Rows.Count;
			}
			return myDataSet;
		}

		/// <summary>
		/// Reads the five listed columns from every row of the key factory table, with no filter.
		/// The same columns are listed in the attributes, the query text and the body.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureOriginalQuery("CREATE PROCEDURE spPJKeyFactory () AS SELECT KFNAME, KFID, KFOSTMP, KFDSTMP, KFTSTMP FROM PJM_MASTER_KEY_FACTORY")]
		[Sage.Data.ELNETIA.StoredProcedureTableName("PJM_MASTER_KEY_FACTORY")]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJKeyFactory ")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"KFNAME","KFID","KFOSTMP","KFDSTMP","KFTSTMP"}, new string[]{"KFNAME","KFID","KFOSTMP","KFDSTMP","KFTSTMP"}, new string[]{"PJM_MASTER_KEY_FACTORY"}, new string[]{"PJM_MASTER_KEY_FACTORY"})]
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[]{"KFNAME","KFID","KFOSTMP","KFDSTMP","KFTSTMP"})]
		public static System.Data.DataSet spPJKeyFactory (Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet myDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			columns.Add("KFNAME");
			columns.Add("KFID");
			columns.Add("KFOSTMP");
			columns.Add("KFDSTMP");
			columns.Add("KFTSTMP");
			System.Collections.Hashtable param = new System.Collections.Hashtable();
			System.Collections.Hashtable joinedTablesInformation = new System.Collections.Hashtable();
			System.Collections.Hashtable calculatedFieldsInformation = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable table = null;
			// An empty filter means all rows are returned. This unfiltered read is the counterpart
			// of spPJKeyFactoryByName below, which uses the same column list.
			table = dbconnection.ExecuteScan("PJM_MASTER_KEY_FACTORY", "", param, joinedTablesInformation, columns, calculatedFieldsInformation, Sage.Data.ELNETIA.LockAction.None, "");
			myDataSet.Tables.Add(table);
			if (table != null)
			{
				myDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = myDataSet.Tables[0].Rows.Count;
			}
			return myDataSet;
		}

		/// <summary>
		/// Reads the same five key factory columns as spPJKeyFactory, restricted to rows whose
		/// KFNAME equals the argument.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"KFNAME","KFID","KFOSTMP","KFDSTMP","KFTSTMP"}, new string[]{"KFNAME","KFID","KFOSTMP","KFDSTMP","KFTSTMP"}, new string[]{"PJM_MASTER_KEY_FACTORY"}, new string[]{"PJM_MASTER_KEY_FACTORY"})]
		[Sage.Data.ELNETIA.StoredProcedureTableName("PJM_MASTER_KEY_FACTORY")]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJKeyFactoryByName [!String:KFNAME:Default:@KFNAME]")]
		[Sage.Data.ELNETIA.StoredProcedureColumns(new string[]{"KFNAME","KFID","KFOSTMP","KFDSTMP","KFTSTMP"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQuery("CREATE PROCEDURE spPJKeyFactoryByName (@KFNAME System.String) AS SELECT KFNAME, KFID, KFOSTMP, KFDSTMP, KFTSTMP FROM PJM_MASTER_KEY_FACTORY WHERE KFNAME = @KFNAME")]
		public static System.Data.DataSet spPJKeyFactoryByName (string __paramKFNAME, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet myDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
			columns.Add("KFNAME");
			columns.Add("KFID");
			columns.Add("KFOSTMP");
			columns.Add("KFDSTMP");
			columns.Add("KFTSTMP");
			System.Collections.Hashtable param = new System.Collections.Hashtable();
			param.Add("__paramKFNAME", __paramKFNAME);
			System.Collections.Hashtable joinedTablesInformation = new System.Collections.Hashtable();
			System.Collections.Hashtable calculatedFieldsInformation = new System.Collections.Hashtable();
			recordsaffected = 0;
			System.Data.DataTable table = null;
			// KFNAME is compared by equality with the argument. A name that exists in no row
			// produces an empty table, and recordsaffected is 0.
			table = dbconnection.ExecuteScan("PJM_MASTER_KEY_FACTORY", " KFNAME = __paramKFNAME ", param, joinedTablesInformation, columns, calculatedFieldsInformation, Sage.Data.ELNETIA.LockAction.None, "");
			myDataSet.Tables.Add(table);
			if (table != null)
			{
				myDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = myDataSet.Tables[0].Rows.Count;
			}
			return myDataSet;
		}
	}
}
