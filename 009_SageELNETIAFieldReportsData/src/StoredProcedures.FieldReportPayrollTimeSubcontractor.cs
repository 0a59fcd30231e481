/*
 * Runs named read and write procedures against two tables, field-report payroll time and
 * subcontractor rows, by turning each call into a request on an IDataBridge connection. Every
 * method first rejects a null connection, then builds Hashtables keyed by "__param" plus the
 * argument name, along with a filter text that names those same keys, so a renamed key and its
 * filter reference must change together. The two payroll reads and the subcontractor read go
 * through ExecuteScan and return a DataSet holding one table, with recordsaffected set to its row
 * count. Insert and update go through ExecuteNonQuery with a table of new column values and return
 * a DataTable shaped for select-back columns, while delete passes no data and returns nothing.
 */
namespace Sage.ELNETIA.FieldReportsData {
  using System;
  using System.Data;
  using System.Collections;
  using System.Collections.Specialized;
	
	public partial class StoredProcedures
	{
		
		/// <summary>
		/// Reads every payroll time row whose PRFRID equals the given value. The attributes record
		/// the call path, the procedure text, the alias lists and the columns. The eighteen names
		/// in the columns attribute match the columns__ list built in the body, so adding or
		/// removing a column means editing both places.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportPayrollTimeByFieldReportId [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportPayrollTimeByFieldReportId (@FieldReportId Double, @WhereClause String) AS SELECT PRID, PRFRID, PREMPID, PRTDATE, PRTPID, PRUNITS, PREXTRA, PRCC, PRCAT, PRTOBAT, PRSENT, PRCUST1, PRCUST2, PRCUST3, PRCUST4, PRSTMP, PRDSTMP, PRTSTMP FROM PJF_FIELDREPORTS_PAYROLL_TIME WHERE PRFRID = @FieldReportId")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
												"PRID",
												"PRFRID",
												"PREMPID",
												"PRTDATE",
												"PRTPID",
												"PRUNITS",
												"PREXTRA",
												"PRCC",
												"PRCAT",
												"PRTOBAT",
												"PRSENT",
												"PRCUST1",
												"PRCUST2",
												"PRCUST3",
												"PRCUST4",
												"PRSTMP",
												"PRDSTMP",
												"PRTSTMP"}, new string[] {
												"PRID",
												"PRFRID",
												"PREMPID",
												"PRTDATE",
												"PRTPID",
												"PRUNITS",
												"PREXTRA",
												"PRCC",
												"PRCAT",
												"PRTOBAT",
												"PRSENT",
												"PRCUST1",
												"PRCUST2",
												"PRCUST3",
												"PRCUST4",
												"PRSTMP",
												"PRDSTMP",
												"PRTSTMP"}, new string[] {
												"PJF_FIELDREPORTS_PAYROLL_TIME"}, new string[] {
												"PJF_FIELDREPORTS_PAYROLL_TIME"})]
		[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
												"PRID",
												"PRFRID",
												"PREMPID",
												"PRTDATE",
												"PRTPID",
												"PRUNITS",
												"PREXTRA",
												"PRCC",
												"PRCAT",
												"PRTOBAT",
												"PRSENT",
												"PRCUST1",
												"PRCUST2",
												"PRCUST3",
												"PRCUST4",
												"PRSTMP",
												"PRDSTMP",
												"PRTSTMP"})]
		[Sage.Data.ELNETIA.StoredProcedureTableName("PJF_FIELDREPORTS_PAYROLL_TIME")]
		public static System.Data.DataSet spPJFieldReportPayrollTimeByFieldReportId(double __paramFieldReportId, string __paramWhereClause, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			// A missing connection fails at once with StoredProcedureException, before any
			// collection is built, so the caller gets no DataSet at all.
			if ((dbconnection == null))
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			// Dataset/Datatable
			System.Data.DataSet dataDataSet = new System.Data.DataSet();
			// Columns To Be Returned
			StringCollection columns__ = new StringCollection();
			// Columns are listed in the same order as the procedure's SELECT list, and this
			// collection is passed to ExecuteScan as the column list for the scan.
			columns__.Add("PRID");
			columns__.Add("PRFRID");
			columns__.Add("PREMPID");
			columns__.Add("PRTDATE");
			columns__.Add("PRTPID");
			columns__.Add("PRUNITS");
			columns__.Add("PREXTRA");
			columns__.Add("PRCC");
			columns__.Add("PRCAT");
			columns__.Add("PRTOBAT");
			columns__.Add("PRSENT");
			columns__.Add("PRCUST1");
			columns__.Add("PRCUST2");
			columns__.Add("PRCUST3");
			columns__.Add("PRCUST4");
			columns__.Add("PRSTMP");
			columns__.Add("PRDSTMP");
			columns__.Add("PRTSTMP");
			// Parameters
			Hashtable parameters = new Hashtable();
			// Keys are the argument names with their __param prefix, and the filter text given to
			// ExecuteScan names __paramFieldReportId, so this key's spelling must stay in step
			// with that text. Hashtable.Add throws on a repeated key, so each name may appear only
			// once.
			parameters.Add("__paramFieldReportId", __paramFieldReportId);
			parameters.Add("__paramWhereClause", __paramWhereClause);
			// Datatypes of parameters
			Hashtable paramTypes = new Hashtable();
			// The parameter-type table and the alias table are both passed empty, so no explicit
			// types or table aliases go with the request.
			Hashtable tableAliasNames = new Hashtable();
			// Records Affected
			recordsaffected = 0;
			// Stays null until the scan returns, and the null check further down guards only the
			// sort and count steps.
			System.Data.DataTable anonDataTable = null;
			// Scans the payroll time table with the filter PRFRID = __paramFieldReportId, NOLOCK
			// and an empty last argument. For example, a field report value of 42 is stored under
			// __paramFieldReportId, so the filter selects the rows whose PRFRID is 42.
			anonDataTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_PAYROLL_TIME", " PRFRID = __paramFieldReportId ", parameters, paramTypes, columns__, tableAliasNames, Sage.Data.ELNETIA.LockAction.NOLOCK, "");
			// The scanned table becomes Tables[0] of the new DataSet, which is why the lines below
			// reach it by index 0.
			dataDataSet.Tables.Add(anonDataTable);
			if ((anonDataTable != null))
			{
				// An empty Sort string leaves the default view unsorted, so the view shows rows in
				// the order the table holds them.
				dataDataSet.Tables[0].DefaultView.Sort = "";
				// recordsaffected counts rows read, not rows changed: a scan that returns three
				// rows reports 3, and without a table it keeps the 0 set earlier.
				recordsaffected = dataDataSet.Tables[0].Rows.Count;
			}
			return dataDataSet;
		}
		
    /// <summary>
    /// Reads payroll time rows by PRID rather than by field report. The body matches the previous
    /// method except for the parameter key and the filter text, and its columns attribute repeats
    /// the same eighteen names as the columns__ list below.
    /// </summary>
    [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportPayrollTimeById (@Id Double, @WhereClause String) AS SELECT PRID, PRFRID, PREMPID, PRTDATE, PRTPID, PRUNITS, PREXTRA, PRCC, PRCAT, PRTOBAT, PRSENT, PRCUST1, PRCUST2, PRCUST3, PRCUST4, PRSTMP, PRDSTMP, PRTSTMP FROM PJF_FIELDREPORTS_PAYROLL_TIME WHERE PRID = @FieldReportId")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
												"PRID",
												"PRFRID",
												"PREMPID",
												"PRTDATE",
												"PRTPID",
												"PRUNITS",
												"PREXTRA",
												"PRCC",
												"PRCAT",
												"PRTOBAT",
												"PRSENT",
												"PRCUST1",
												"PRCUST2",
												"PRCUST3",
												"PRCUST4",
												"PRSTMP",
												"PRDSTMP",
												"PRTSTMP"}, new string[] {
												"PRID",
												"PRFRID",
												"PREMPID",
												"PRTDATE",
												"PRTPID",
												"PRUNITS",
												"PREXTRA",
												"PRCC",
												"PRCAT",
												"PRTOBAT",
												"PRSENT",
												"PRCUST1",
												"PRCUST2",
												"PRCUST3",
												"PRCUST4",
												"PRSTMP",
												"PRDSTMP",
												"PRTSTMP"}, new string[] {
												"PJF_FIELDREPORTS_PAYROLL_TIME"}, new string[] {
												"PJF_FIELDREPORTS_PAYROLL_TIME"})]
		[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
												"PRID",
												"PRFRID",
												"PREMPID",
												"PRTDATE",
												"PRTPID",
												"PRUNITS",
												"PREXTRA",
												"PRCC",
												"PRCAT",
												"PRTOBAT",
												"PRSENT",
												"PRCUST1",
												"PRCUST2",
												"PRCUST3",
												"PRCUST4",
												"PRSTMP",
												"PRDSTMP",
												"PRTSTMP"})]
		[Sage.Data.ELNETIA.StoredProcedureTableName("PJF_FIELDREPORTS_PAYROLL_TIME")]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportPayrollTimeById [!Double:Id:Default:@Id], [!String:WhereClause:Default:@WhereClause]")]
		public static System.Data.DataSet spPJFieldReportPayrollTimeById(double __paramId, string __paramWhereClause, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if ((dbconnection == null))
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			// Dataset/Datatable
			System.Data.DataSet dataDataSet = new System.Data.DataSet();
			// Columns To Be Returned
			StringCollection columns__ = new StringCollection();
			columns__.Add("PRID");
			columns__.Add("PRFRID");
			columns__.Add("PREMPID");
			columns__.Add("PRTDATE");
			columns__.Add("PRTPID");
			columns__.Add("PRUNITS");
			columns__.Add("PREXTRA");
			columns__.Add("PRCC");
			columns__.Add("PRCAT");
			columns__.Add("PRTOBAT");
			columns__.Add("PRSENT");
			columns__.Add("PRCUST1");
			columns__.Add("PRCUST2");
			columns__.Add("PRCUST3");
			columns__.Add("PRCUST4");
			columns__.Add("PRSTMP");
			columns__.Add("PRDSTMP");
			columns__.Add("PRTSTMP");
			// Parameters
			Hashtable parameters = new Hashtable();
			// The filter text in the scan below names __paramId, so this key and that text change
			// together.
			parameters.Add("__paramId", __paramId);
			parameters.Add("__paramWhereClause", __paramWhereClause);
			// Datatypes of parameters
			Hashtable paramTypes = new Hashtable();
			Hashtable tableAliasNames = new Hashtable();
			// Records Affected
			recordsaffected = 0;
			System.Data.DataTable anonDataTable = null;
			// The same scan as the field-report read, but filtered on PRID: a PRID of 7 selects
			// the rows whose PRID is 7, and their count goes to recordsaffected.
			anonDataTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_PAYROLL_TIME", " PRID = __paramId ", parameters, paramTypes, columns__, tableAliasNames, Sage.Data.ELNETIA.LockAction.NOLOCK, "");
			dataDataSet.Tables.Add(anonDataTable);
			if ((anonDataTable != null))
			{
				dataDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = dataDataSet.Tables[0].Rows.Count;
			}
			return dataDataSet;
		}
		
		/// <summary>
		/// Reads subcontractor rows, and the ten columns named in its columns attribute match the
		/// columns__ list built in the body.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureTableName("PJF_FIELDREPORTS_SUBCONTRACTOR")]
		[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
												"SUBID",
												"SFRID",
												"STRADE",
												"SCUST1",
												"SCUST2",
												"SCUST3",
												"SCUST4",
												"SSTAMP",
												"SDSTAMP",
												"STSTAMP"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportSubcontractor (@WhereClause String) AS SELECT SUBID,SFRID,STRADE,SCUST1,SCUST2,SCUST3,SCUST4,SSTAMP,SDSTAMP,STSTAMP FROM PJF_FIELDREPORTS_SUBCONTRACTOR")]
		[Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractor [!String:WhereClause:Default:@WhereClause]")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
												"SUBID",
												"SFRID",
												"STRADE",
												"SCUST1",
												"SCUST2",
												"SCUST3",
												"SCUST4",
												"SSTAMP",
												"SDSTAMP",
												"STSTAMP"}, new string[] {
												"SUBID",
												"SFRID",
												"STRADE",
												"SCUST1",
												"SCUST2",
												"SCUST3",
												"SCUST4",
												"SSTAMP",
												"SDSTAMP",
												"STSTAMP"}, new string[] {
												"PJF_FIELDREPORTS_SUBCONTRACTOR"}, new string[] {
												"PJF_FIELDREPORTS_SUBCONTRACTOR"})]
		public static System.Data.DataSet spPJFieldReportSubcontractor(string __paramWhereClause, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if ((dbconnection == null))
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			// Dataset/Datatable
			System.Data.DataSet dataDataSet = new System.Data.DataSet();
			// Columns To Be Returned
			StringCollection columns__ = new StringCollection();
			columns__.Add("SUBID");
			columns__.Add("SFRID");
			columns__.Add("STRADE");
			columns__.Add("SCUST1");
			columns__.Add("SCUST2");
			columns__.Add("SCUST3");
			columns__.Add("SCUST4");
			columns__.Add("SSTAMP");
			columns__.Add("SDSTAMP");
			columns__.Add("STSTAMP");
			// Parameters
			Hashtable parameters = new Hashtable();
			parameters.Add("__paramWhereClause", __paramWhereClause);
			// Datatypes of parameters
			Hashtable paramTypes = new Hashtable();
			Hashtable tableAliasNames = new Hashtable();
			// Records Affected
			recordsaffected = 0;
			System.Data.DataTable anonDataTable = null;
			// An empty filter text gives the scan no condition of its own, so the request covers
			// the subcontractor table as a whole with the ten columns listed above.
			anonDataTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_SUBCONTRACTOR", "", parameters, paramTypes, columns__, tableAliasNames, Sage.Data.ELNETIA.LockAction.NOLOCK, "");
			dataDataSet.Tables.Add(anonDataTable);
			if ((anonDataTable != null))
			{
				dataDataSet.Tables[0].DefaultView.Sort = "";
				// Here the count is every subcontractor row the scan returned.
				recordsaffected = dataDataSet.Tables[0].Rows.Count;
			}
			return dataDataSet;
		}
		
    /// <summary>
    /// Writes new values into a subcontractor row found by matching all of its original values, and
    /// returns a table shaped for the select-back columns named in the procedure text. Each column
    /// has a new-value argument and an Original_ argument, except SUBID, which appears only as an
    /// original and so is never changed.
    /// </summary>
    [Sage.Data.ELNETIA.StoredProcedureTableName("PJF_FIELDREPORTS_SUBCONTRACTOR")]
    [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractor_UPDATE [!Double:SUBID:Original:@Original_SUBID], [!Double:SFRID:Default:@SFRID], [!Double:SFRID:Original:@Original_SFRID], [!String:STRADE:Default:@STRADE], [!String:STRADE:Original:@Original_STRADE], [!String:SCUST1:Default:@SCUST1], [!String:SCUST1:Original:@Original_SCUST1], [!DateTime:SCUST2:Default:@SCUST2], [!DateTime:SCUST2:Original:@Original_SCUST2], [!Boolean:SCUST3:Default:@SCUST3], [!Boolean:SCUST3:Original:@Original_SCUST3], [!Double:SCUST4:Default:@SCUST4], [!Double:SCUST4:Original:@Original_SCUST4], [!String:SSTAMP:Default:@SSTAMP], [!String:SSTAMP:Original:@Original_SSTAMP], [!DateTime:SDSTAMP:Default:@SDSTAMP], [!DateTime:SDSTAMP:Original:@Original_SDSTAMP], [!DateTime:STSTAMP:Default:@STSTAMP], [!DateTime:STSTAMP:Original:@Original_STSTAMP]")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportSubcontractor_UPDATE ( @Original_SUBID System.Double, @SFRID System.Double, @Original_SFRID System.Double, @STRADE System.String, @Original_STRADE System.String, @SCUST1 System.String, @Original_SCUST1 System.String, @SCUST2 System.DateTime, @Original_SCUST2 System.DateTime, @SCUST3 System.Boolean, @Original_SCUST3 System.Boolean, @SCUST4 System.Double, @Original_SCUST4 System.Double, @SSTAMP System.String, @Original_SSTAMP System.String, @SDSTAMP System.DateTime, @Original_SDSTAMP System.DateTime, @STSTAMP System.DateTime, @Original_STSTAMP System.DateTime) AS UPDATE PJF_FIELDREPORTS_SUBCONTRACTOR SET SFRID=@SFRID, STRADE=@STRADE, SCUST1=@SCUST1, SCUST2=@SCUST2, SCUST3=@SCUST3, SCUST4=@SCUST4, SSTAMP=@SSTAMP, SDSTAMP=@SDSTAMP, STSTAMP=@STSTAMP WHERE SUBID=@Original_SUBID and SFRID=@Original_SFRID and STRADE=@Original_STRADE and SCUST1=@Original_SCUST1 and SCUST2=@Original_SCUST2 and SCUST3=@Original_SCUST3 and SCUST4=@Original_SCUST4 and SSTAMP=@Original_SSTAMP and SDSTAMP=@Original_SDSTAMP and STSTAMP=@Original_STSTAMP SELECT_BACK_COLUMNS = SCUST2 as DateTime, SSTAMP as String, SDSTAMP as DateTime, STSTAMP as DateTime BY SUBID as Double")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {}, 	new string[] {}, new string[] {
												"PJF_FIELDREPORTS_SUBCONTRACTOR"}, new string[] {
												"PJF_FIELDREPORTS_SUBCONTRACTOR"})]
		public static System.Data.DataTable spPJFieldReportSubcontractor_UPDATE(double __paramOriginal_SUBID, double __paramSFRID, double __paramOriginal_SFRID, string __paramSTRADE, string __paramOriginal_STRADE, string __paramSCUST1, string __paramOriginal_SCUST1, object __paramSCUST2, object __paramOriginal_SCUST2, bool __paramSCUST3, bool __paramOriginal_SCUST3, double __paramSCUST4, double __paramOriginal_SCUST4, string __paramSSTAMP, string __paramOriginal_SSTAMP, object __paramSDSTAMP, object __paramOriginal_SDSTAMP, object __paramSTSTAMP, object __paramOriginal_STSTAMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if ((dbconnection == null))
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			// Zero is assigned first so the out value has a defined start before the bridge call
			// writes it through its own out argument.
			recordsaffected = 0;
			// data__ holds the new column values keyed by plain column name, which is the shape
			// ExecuteNonQuery receives for the values to write. SUBID is absent because the key
			// column is not rewritten.
			Hashtable data__ = new Hashtable();
			data__.Add("SFRID", __paramSFRID);
			data__.Add("STRADE", __paramSTRADE);
			data__.Add("SCUST1", __paramSCUST1);
			// Date columns arrive as object so that null or DBNull can stand for an empty date,
			// and those pass through unchanged while anything else goes through
			// Convert.ToDateTime. For example, a DateTime stays as it is, a date string is parsed
			// with the current culture, and a value that cannot convert throws before the bridge
			// is called.
			data__.Add("SCUST2", (((__paramSCUST2 == null) 
						|| (__paramSCUST2 is System.DBNull)) ? __paramSCUST2 : System.Convert.ToDateTime(__paramSCUST2)));
			data__.Add("SCUST3", __paramSCUST3);
			data__.Add("SCUST4", __paramSCUST4);
			data__.Add("SSTAMP", __paramSSTAMP);
			data__.Add("SDSTAMP", (((__paramSDSTAMP == null) 
						|| (__paramSDSTAMP is System.DBNull)) ? __paramSDSTAMP : System.Convert.ToDateTime(__paramSDSTAMP)));
			data__.Add("STSTAMP", (((__paramSTSTAMP == null) 
						|| (__paramSTSTAMP is System.DBNull)) ? __paramSTSTAMP : System.Convert.ToDateTime(__paramSTSTAMP)));
			// Parameters
			Hashtable parameters = new Hashtable();
			// parameters carry both the new and the original values under their __param names,
			// with date arguments as given and not converted; the filter text below reads only the
			// Original_ keys.
			parameters.Add("__paramOriginal_SUBID", __paramOriginal_SUBID);
			parameters.Add("__paramSFRID", __paramSFRID);
			parameters.Add("__paramOriginal_SFRID", __paramOriginal_SFRID);
			parameters.Add("__paramSTRADE", __paramSTRADE);
			parameters.Add("__paramOriginal_STRADE", __paramOriginal_STRADE);
			parameters.Add("__paramSCUST1", __paramSCUST1);
			parameters.Add("__paramOriginal_SCUST1", __paramOriginal_SCUST1);
			parameters.Add("__paramSCUST2", __paramSCUST2);
			parameters.Add("__paramOriginal_SCUST2", __paramOriginal_SCUST2);
			parameters.Add("__paramSCUST3", __paramSCUST3);
			parameters.Add("__paramOriginal_SCUST3", __paramOriginal_SCUST3);
			parameters.Add("__paramSCUST4", __paramSCUST4);
			parameters.Add("__paramOriginal_SCUST4", __paramOriginal_SCUST4);
			parameters.Add("__paramSSTAMP", __paramSSTAMP);
			parameters.Add("__paramOriginal_SSTAMP", __paramOriginal_SSTAMP);
			parameters.Add("__paramSDSTAMP", __paramSDSTAMP);
			parameters.Add("__paramOriginal_SDSTAMP", __paramOriginal_SDSTAMP);
			parameters.Add("__paramSTSTAMP", __paramSTSTAMP);
			parameters.Add("__paramOriginal_STSTAMP", __paramOriginal_STSTAMP);
			// The returned table is prepared with the select-back columns and types from the
			// procedure text: SUBID as Double, SSTAMP as String, and SCUST2, SDSTAMP and STSTAMP
			// as DateTime. It is handed to ExecuteNonQuery as its result table.
			System.Data.DataTable anonDataTable = new System.Data.DataTable();
			anonDataTable.Columns.Add("SUBID", System.Type.GetType("System.Double"));
			anonDataTable.Columns.Add("SCUST2", System.Type.GetType("System.DateTime"));
			anonDataTable.Columns.Add("SSTAMP", System.Type.GetType("System.String"));
			anonDataTable.Columns.Add("SDSTAMP", System.Type.GetType("System.DateTime"));
			anonDataTable.Columns.Add("STSTAMP", System.Type.GetType("System.DateTime"));
			// The filter requires every column to equal its Original_ value, so a row whose stored
			// values changed after they were read no longer matches and is left as it is.
			// recordsaffected then comes back from the bridge call, not from this method.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_SUBCONTRACTOR", @" SUBID = __paramOriginal_SUBID 
 AND 
 SFRID = __paramOriginal_SFRID 
 AND 
 STRADE = __paramOriginal_STRADE 
 AND 
 SCUST1 = __paramOriginal_SCUST1 
 AND 
 SCUST2 = __paramOriginal_SCUST2 
 AND 
 SCUST3 = __paramOriginal_SCUST3 
 AND 
 SCUST4 = __paramOriginal_SCUST4 
 AND 
 SSTAMP = __paramOriginal_SSTAMP 
 AND 
 SDSTAMP = __paramOriginal_SDSTAMP 
 AND 
 STSTAMP = __paramOriginal_STSTAMP ", parameters, data__, Sage.Data.ELNETIA.QueryType.UPDATE, anonDataTable, out recordsaffected);
			// Five columns were added above, so null comes back only if the bridge call leaves the
			// table with no columns.
			if ((anonDataTable.Columns.Count > 0))
			{
				return anonDataTable;
			}
			return null;
		}

    /// <summary>
    /// Adds one subcontractor row from the given values, including SUBID and an SRWID value that
    /// the other procedures in this class do not read. It returns a table shaped for the same
    /// select-back columns as the update.
    /// </summary>
    [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportSubcontractor_INSERT (@SUBID System.Double, @SFRID System.Double, @STRADE System.String, @SCUST1 System.String, @SCUST2 System.DateTime, @SCUST3 System.Boolean, @SCUST4 System.Double, @SSTAMP System.String, @SDSTAMP System.DateTime, @STSTAMP System.DateTime, @SRWID System.String) AS INSERT INTO PJF_FIELDREPORTS_SUBCONTRACTOR (SUBID, SFRID, STRADE, SCUST1, SCUST2, SCUST3, SCUST4, SSTAMP, SDSTAMP, STSTAMP, SRWID) VALUES(@SUBID, @SFRID, @STRADE, @SCUST1, @SCUST2, @SCUST3, @SCUST4, @SSTAMP, @SDSTAMP, @STSTAMP, @SRWID) SELECT_BACK_COLUMNS = SCUST2 as DateTime, SSTAMP as String, SDSTAMP as DateTime, STSTAMP as DateTime BY SUBID as Double")]
    [Sage.Data.ELNETIA.StoredProcedureTableName("PJF_FIELDREPORTS_SUBCONTRACTOR")]
    [Sage.Data.ELNETIA.StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractor_INSERT [!Double:SUBID:Default:@SUBID], [!Double:SFRID:Default:@SFRID], [!String:STRADE:Default:@STRADE], [!String:SCUST1:Default:@SCUST1], [!DateTime:SCUST2:Default:@SCUST2], [!Boolean:SCUST3:Default:@SCUST3], [!Double:SCUST4:Default:@SCUST4], [!String:SSTAMP:Default:@SSTAMP], [!DateTime:SDSTAMP:Default:@SDSTAMP], [!DateTime:STSTAMP:Default:@STSTAMP], [!String:SRWID:Default:@SRWID]")]
    [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { }, new string[] { }, new string[] { "PJF_FIELDREPORTS_SUBCONTRACTOR" }, new string[] { "PJF_FIELDREPORTS_SUBCONTRACTOR" })]
    public static System.Data.DataTable spPJFieldReportSubcontractor_INSERT(double __paramSUBID, double __paramSFRID, string __paramSTRADE, string __paramSCUST1, object __paramSCUST2, bool __paramSCUST3, double __paramSCUST4, string __paramSSTAMP, object __paramSDSTAMP, object __paramSTSTAMP, string __paramSRWID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
    {
      if ((dbconnection == null))
      {
        throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
      }
      recordsaffected = 0;
      Hashtable data__ = new Hashtable();
      // Every column, SUBID and SRWID included, goes into data__ because the insert supplies the
      // whole row.
      data__.Add("SUBID", __paramSUBID);
      data__.Add("SFRID", __paramSFRID);
      data__.Add("STRADE", __paramSTRADE);
      data__.Add("SCUST1", __paramSCUST1);
      // Dates follow the same rule as in the update: null and DBNull are kept as they are, and
      // other values are converted and may throw.
      data__.Add("SCUST2", (((__paramSCUST2 == null)
              || (__paramSCUST2 is System.DBNull)) ? __paramSCUST2 : System.Convert.ToDateTime(__paramSCUST2)));
      data__.Add("SCUST3", __paramSCUST3);
      data__.Add("SCUST4", __paramSCUST4);
      data__.Add("SSTAMP", __paramSSTAMP);
      data__.Add("SDSTAMP", (((__paramSDSTAMP == null)
              || (__paramSDSTAMP is System.DBNull)) ? __paramSDSTAMP : System.Convert.ToDateTime(__paramSDSTAMP)));
      data__.Add("STSTAMP", (((__paramSTSTAMP == null)
              || (__paramSTSTAMP is System.DBNull)) ? __paramSTSTAMP : System.Convert.ToDateTime(__paramSTSTAMP)));
      data__.Add("SRWID", __paramSRWID);
      // Parameters
      Hashtable parameters = new Hashtable();
      // parameters mirror the arguments but keep the raw date objects, and the empty filter text
      // passed below names none of them.
      parameters.Add("__paramSUBID", __paramSUBID);
      parameters.Add("__paramSFRID", __paramSFRID);
      parameters.Add("__paramSTRADE", __paramSTRADE);
      parameters.Add("__paramSCUST1", __paramSCUST1);
      parameters.Add("__paramSCUST2", __paramSCUST2);
      parameters.Add("__paramSCUST3", __paramSCUST3);
      parameters.Add("__paramSCUST4", __paramSCUST4);
      parameters.Add("__paramSSTAMP", __paramSSTAMP);
      parameters.Add("__paramSDSTAMP", __paramSDSTAMP);
      parameters.Add("__paramSTSTAMP", __paramSTSTAMP);
      parameters.Add("__paramSRWID", __paramSRWID);
      // Prepared with the same five select-back columns and types as in the update.
      System.Data.DataTable anonDataTable = new System.Data.DataTable();
      anonDataTable.Columns.Add("SUBID", System.Type.GetType("System.Double"));
      anonDataTable.Columns.Add("SCUST2", System.Type.GetType("System.DateTime"));
      anonDataTable.Columns.Add("SSTAMP", System.Type.GetType("System.String"));
      anonDataTable.Columns.Add("SDSTAMP", System.Type.GetType("System.DateTime"));
      anonDataTable.Columns.Add("STSTAMP", System.Type.GetType("System.DateTime"));
      // The INSERT request passes an empty filter text, data__ supplies the row, and anonDataTable
      // is the result table given to the bridge.
      dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_SUBCONTRACTOR", "", parameters, data__, Sage.Data.ELNETIA.QueryType.INSERT, anonDataTable, out recordsaffected);
      // As in the update, null is possible only if the five prepared columns are gone after the
      // call.
      if ((anonDataTable.Columns.Count > 0))
      {
        return anonDataTable;
      }
      return null;
    }

    /// <summary>
    /// Removes the subcontractor row whose every column still equals the given original values. It
    /// returns nothing, so recordsaffected is the only result.
    /// </summary>
    [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractor_DELETE [!Double:SUBID:Original:@Original_SUBID], [!Double:SFRID:Original:@Original_SFRID], [!String:STRADE:Original:@Original_STRADE], [!String:SCUST1:Original:@Original_SCUST1], [!DateTime:SCUST2:Original:@Original_SCUST2], [!Boolean:SCUST3:Original:@Original_SCUST3], [!Double:SCUST4:Original:@Original_SCUST4], [!String:SSTAMP:Original:@Original_SSTAMP], [!DateTime:SDSTAMP:Original:@Original_SDSTAMP], [!DateTime:STSTAMP:Original:@Original_STSTAMP]")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportSubcontractor_DELETE (@Original_SUBID System.Double, @Original_SFRID System.Double, @Original_STRADE System.String, @Original_SCUST1 System.String, @Original_SCUST2 System.DateTime, @Original_SCUST3 System.Boolean, @Original_SCUST4 System.Double, @Original_SSTAMP System.String, @Original_SDSTAMP System.DateTime, @Original_STSTAMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_SUBCONTRACTOR WHERE SUBID=@Original_SUBID and SFRID=@Original_SFRID and STRADE=@Original_STRADE and SCUST1=@Original_SCUST1 and SCUST2=@Original_SCUST2 and SCUST3=@Original_SCUST3 and SCUST4=@Original_SCUST4 and SSTAMP=@Original_SSTAMP and SDSTAMP=@Original_SDSTAMP and STSTAMP=@Original_STSTAMP")]
		[Sage.Data.ELNETIA.StoredProcedureTableName("PJF_FIELDREPORTS_SUBCONTRACTOR")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {
												"PJF_FIELDREPORTS_SUBCONTRACTOR"}, new string[] {
												"PJF_FIELDREPORTS_SUBCONTRACTOR"})]
		public static void spPJFieldReportSubcontractor_DELETE(double __paramOriginal_SUBID, double __paramOriginal_SFRID, string __paramOriginal_STRADE, string __paramOriginal_SCUST1, object __paramOriginal_SCUST2, bool __paramOriginal_SCUST3, double __paramOriginal_SCUST4, string __paramOriginal_SSTAMP, object __paramOriginal_SDSTAMP, object __paramOriginal_STSTAMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if ((dbconnection == null))
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			// Parameters
			Hashtable parameters = new Hashtable();
			// Only Original_ values are collected because a delete writes no data, which matches
			// the null data argument in the call below.
			parameters.Add("__paramOriginal_SUBID", __paramOriginal_SUBID);
			parameters.Add("__paramOriginal_SFRID", __paramOriginal_SFRID);
			parameters.Add("__paramOriginal_STRADE", __paramOriginal_STRADE);
			parameters.Add("__paramOriginal_SCUST1", __paramOriginal_SCUST1);
			parameters.Add("__paramOriginal_SCUST2", __paramOriginal_SCUST2);
			parameters.Add("__paramOriginal_SCUST3", __paramOriginal_SCUST3);
			parameters.Add("__paramOriginal_SCUST4", __paramOriginal_SCUST4);
			parameters.Add("__paramOriginal_SSTAMP", __paramOriginal_SSTAMP);
			parameters.Add("__paramOriginal_SDSTAMP", __paramOriginal_SDSTAMP);
			parameters.Add("__paramOriginal_STSTAMP", __paramOriginal_STSTAMP);
			// Zero is set after the parameters are built and before the call, so recordsaffected
			// starts at 0 and is then written by the bridge.
			recordsaffected = 0;
			// Uses the same all-columns filter as the update, so when any stored value, such as a
			// stamp, differs from its original, the row does not match and stays. This call takes
			// no result table argument.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_SUBCONTRACTOR", @" SUBID = __paramOriginal_SUBID 
 AND 
 SFRID = __paramOriginal_SFRID 
 AND 
 STRADE = __paramOriginal_STRADE 
 AND 
 SCUST1 = __paramOriginal_SCUST1 
 AND 
 SCUST2 = __paramOriginal_SCUST2 
 AND 
 SCUST3 = __paramOriginal_SCUST3 
 AND 
 SCUST4 = __paramOriginal_SCUST4 
 AND 
 SSTAMP = __paramOriginal_SSTAMP 
 AND 
 SDSTAMP = __paramOriginal_SDSTAMP 
 AND 
 STSTAMP = __paramOriginal_STSTAMP ", parameters, null, Sage.Data.ELNETIA.QueryType.DELETE, out recordsaffected);
		}
	}
}
