/*
 * Wraps read-only lookups of job cost extras, cost codes, categories, payroll employees and pay
 * records as static methods. Each takes an IDataBridge and returns a DataSet. Every method follows
 * the same path: reject a null connection, list the wanted column names, and fill a hashtable of
 * parameter values keyed by the __param names that the filter text uses. It then calls ExecuteScan
 * with a read lock, puts the result into a new DataSet as its only table, and reports the row
 * count through recordsaffected. The attributes on each method record the query, call string,
 * columns and table that the method corresponds to.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsData
{
	public partial class StoredProcedures
	{
		/// <summary>
		/// Scans JCM_MASTER_EXTRA for rows whose XJOB equals the given job number and returns XJOB,
		/// EXTRA, XDESC and XSTATUS in a one-table DataSet. For a job with three extras, the table
		/// holds three rows and recordsaffected comes back as 3.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetExtraNamesByJobNumber (@JOBNUM  String,@STATUS1 Int16,@STATUS2 Int16,@STATUS3 Int16) AS SELECT XJOB,EXTRA,XDESC,XSTATUS FROM JCM_MASTER_EXTRA WHERE XJOB=@JOBNUM")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetExtraNamesByJobNumber [!String:JOBNUM:Default:@JOBNUM], [!Int16:STATUS1:Default:@STATUS1], [!Int16:STATUS2:Default:@STATUS2], [!Int16:STATUS3:Default:@STATUS3]")]
		[StoredProcedureColumns("XJOB", "EXTRA", "XDESC", "XSTATUS")]
		[StoredProcedureTableName("JCM_MASTER_EXTRA")]
		[StoredProcedureAliasInformation(new string[] { "XJOB", "EXTRA", "XDESC", "XSTATUS" }, new string[] { "XJOB", "EXTRA", "XDESC", "XSTATUS" }, new string[] { "JCM_MASTER_EXTRA" }, new string[] { "JCM_MASTER_EXTRA" })]
		public static DataSet GetExtraNamesByJobNumber(String __paramJOBNUM, Int16 __paramSTATUS1, Int16 __paramSTATUS2, Int16 __paramSTATUS3, IDataBridge dbconnection, out int recordsaffected)
		{
			// A missing bridge is rejected with a StoredProcedureException before any DataSet is
			// built, so on this path the caller gets no result and no row count; every method in
			// this class opens with the same guard.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			// The scan result is added to this DataSet as its first and only table, which is why
			// the lines after the scan can reach it as Tables[0].
			DataSet returnedDataSet = new DataSet();
			// These are the column names handed to ExecuteScan; their order matches the
			// StoredProcedureColumns attribute above, so keep the two in step when adding or
			// removing a column.
			StringCollection inpColumnNames = new StringCollection();
			inpColumnNames.Add("XJOB");
			inpColumnNames.Add("EXTRA");
			inpColumnNames.Add("XDESC");
			inpColumnNames.Add("XSTATUS");
			// The filter text refers to values by these key names, such as __paramJOBNUM, so a key
			// renamed here without the same change in the filter string leaves that placeholder
			// with no matching entry.
			Hashtable inpExpParamValue = new Hashtable();
			inpExpParamValue.Add("__paramJOBNUM", __paramJOBNUM);
			inpExpParamValue.Add("__paramSTATUS1", __paramSTATUS1);
			inpExpParamValue.Add("__paramSTATUS2", __paramSTATUS2);
			inpExpParamValue.Add("__paramSTATUS3", __paramSTATUS3);
			// Parameter info and custom table options are passed to ExecuteScan as empty
			// hashtables; no method in this class adds entries to either.
			Hashtable inpExpParamInfo = new Hashtable();
			Hashtable inpExpTableCustomOptions = new Hashtable();
			// Set before the scan because an out parameter needs a value on every path that
			// returns; it stays 0 unless a table comes back from ExecuteScan.
			recordsaffected = 0;
			DataTable dataTableToReturn = null;
			
			// The filter compares XJOB with the job-number placeholder, and the call requests the
			// table for read, so this method only reads rows.
			dataTableToReturn = dbconnection.ExecuteScan("JCM_MASTER_EXTRA", " XJOB = __paramJOBNUM ", inpExpParamValue, inpExpParamInfo, inpColumnNames, inpExpTableCustomOptions, LockAction.ForRead, "");

			returnedDataSet.Tables.Add(dataTableToReturn);
			if (dataTableToReturn != null)
			{
				// An empty sort string on the default view leaves rows in the order the scan
				// returned them for any caller that reads through DefaultView.
				returnedDataSet.Tables[0].DefaultView.Sort = "";
				// For a read, this count is the number of rows fetched, not rows changed; it is
				// taken from the table that now sits in the DataSet.
				recordsaffected = returnedDataSet.Tables[0].Rows.Count;
			}
			return returnedDataSet;
		}

		/// <summary>
		/// Performs the same steps as the job-filtered lookup, but takes no arguments and returns
		/// every row of JCM_MASTER_EXTRA with the same four columns.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetAllExtraNames () AS SELECT XJOB,EXTRA,XDESC,XSTATUS FROM JCM_MASTER_EXTRA")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetAllExtraNames ")]
		[StoredProcedureColumns("XJOB", "EXTRA", "XDESC", "XSTATUS")]
		[StoredProcedureTableName("JCM_MASTER_EXTRA")]
		[StoredProcedureAliasInformation(new string[] { "XJOB", "EXTRA", "XDESC", "XSTATUS" }, new string[] { "XJOB", "EXTRA", "XDESC", "XSTATUS" }, new string[] { "JCM_MASTER_EXTRA" }, new string[] { "JCM_MASTER_EXTRA" })]
		public static DataSet GetAllExtraNames(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			DataSet returnedDataSet = new DataSet();
			StringCollection inpColumnNames = new StringCollection();
			inpColumnNames.Add("XJOB");
			inpColumnNames.Add("EXTRA");
			inpColumnNames.Add("XDESC");
			inpColumnNames.Add("XSTATUS");
			// With no arguments to bind, the value map stays empty, which fits the empty filter
			// passed at the scan.
			Hashtable inpExpParamValue = new Hashtable();
			Hashtable inpExpParamInfo = new Hashtable();
			Hashtable inpExpTableCustomOptions = new Hashtable();
			recordsaffected = 0;
			DataTable dataTableToReturn = null;
			
			// An empty filter string puts no condition on the scan, so the whole table is read and
			// recordsaffected equals its total row count.
			dataTableToReturn = dbconnection.ExecuteScan("JCM_MASTER_EXTRA", "", inpExpParamValue, inpExpParamInfo, inpColumnNames, inpExpTableCustomOptions, LockAction.ForRead, "");

			returnedDataSet.Tables.Add(dataTableToReturn);
			if (dataTableToReturn != null)
			{
				returnedDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = returnedDataSet.Tables[0].Rows.Count;
			}
			return returnedDataSet;
		}

		/// <summary>
		/// Returns the six cost code columns for rows of JCM_MASTER_COST_CODE that match both the
		/// job and the extra and whose PGPHASE is FALSE. A row with the right job and extra but
		/// PGPHASE true is left out of the result.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetCostCodesByJobExtraGroup (@JOBNUM String,@EXTRA String,@GROUP1 Boolean,@GROUP2 Boolean,@STATUS1 Int16,@STATUS2 Int16,@STATUS3 Int16) AS SELECT PJOB,PEXTRA,PHASE,PDESC,PGPHASE,PSTATUS FROM JCM_MASTER_COST_CODE WHERE PJOB=@JOBNUM AND PEXTRA=@EXTRA AND PGPHASE = FALSE")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetCostCodesByJobExtraGroup [!String:JOBNUM:Default:@JOBNUM], [!String:EXTRA:Default:@EXTRA], [!Boolean:GROUP1:Default:@GROUP1], [!Boolean:GROUP2:Default:@GROUP2], [!Int16:STATUS1:Default:@STATUS1], [!Int16:STATUS2:Default:@STATUS2], [!Int16:STATUS3:Default:@STATUS3]")]
		[StoredProcedureColumns("PJOB", "PEXTRA", "PHASE", "PDESC", "PGPHASE", "PSTATUS")]
		[StoredProcedureTableName("JCM_MASTER_COST_CODE")]
		[StoredProcedureAliasInformation(new string[] { "PJOB", "PEXTRA", "PHASE", "PDESC", "PGPHASE", "PSTATUS" }, new string[] { "PJOB", "PEXTRA", "PHASE", "PDESC", "PGPHASE", "PSTATUS" }, new string[] { "JCM_MASTER_COST_CODE" }, new string[] { "JCM_MASTER_COST_CODE" })]
		public static DataSet GetCostCodesByJobExtraGroup(String __paramJOBNUM, String __paramEXTRA, Boolean __paramGROUP1, Boolean __paramGROUP2, Int16 __paramSTATUS1, Int16 __paramSTATUS2, Int16 __paramSTATUS3, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			DataSet returnedDataSet = new DataSet();
			StringCollection inpColumnNames = new StringCollection();
			inpColumnNames.Add("PJOB");
			inpColumnNames.Add("PEXTRA");
			inpColumnNames.Add("PHASE");
			inpColumnNames.Add("PDESC");
			inpColumnNames.Add("PGPHASE");
			inpColumnNames.Add("PSTATUS");
			// Every method argument is stored under its own __param key, in the same order as the
			// parameter list.
			Hashtable inpExpParamValue = new Hashtable();
			inpExpParamValue.Add("__paramJOBNUM", __paramJOBNUM);
			inpExpParamValue.Add("__paramEXTRA", __paramEXTRA);
			inpExpParamValue.Add("__paramGROUP1", __paramGROUP1);
			inpExpParamValue.Add("__paramGROUP2", __paramGROUP2);
			inpExpParamValue.Add("__paramSTATUS1", __paramSTATUS1);
			inpExpParamValue.Add("__paramSTATUS2", __paramSTATUS2);
			inpExpParamValue.Add("__paramSTATUS3", __paramSTATUS3);
			Hashtable inpExpParamInfo = new Hashtable();
			Hashtable inpExpTableCustomOptions = new Hashtable();
			recordsaffected = 0;
			DataTable dataTableToReturn = null;
			
			// The three conditions are joined with AND, so a row must pass all of them. PGPHASE is
			// compared with the literal FALSE instead of a placeholder, so that condition needs no
			// value-map entry.
			dataTableToReturn = dbconnection.ExecuteScan("JCM_MASTER_COST_CODE", " PJOB = __paramJOBNUM   AND   PEXTRA = __paramEXTRA   AND   PGPHASE = FALSE ", inpExpParamValue, inpExpParamInfo, inpColumnNames, inpExpTableCustomOptions, LockAction.ForRead, "");

			returnedDataSet.Tables.Add(dataTableToReturn);
			if (dataTableToReturn != null)
			{
				returnedDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = returnedDataSet.Tables[0].Rows.Count;
			}
			return returnedDataSet;
		}

		/// <summary>
		/// Unfiltered counterpart of the cost-code lookup. It returns all rows of
		/// JCM_MASTER_COST_CODE with the same six columns and an empty value map.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetAllCostCodes () AS SELECT PJOB,PEXTRA,PHASE,PDESC,PGPHASE,PSTATUS FROM JCM_MASTER_COST_CODE")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetAllCostCodes ")]
		[StoredProcedureColumns("PJOB", "PEXTRA", "PHASE", "PDESC", "PGPHASE", "PSTATUS")]
		[StoredProcedureTableName("JCM_MASTER_COST_CODE")]
		[StoredProcedureAliasInformation(new string[] { "PJOB", "PEXTRA", "PHASE", "PDESC", "PGPHASE", "PSTATUS" }, new string[] { "PJOB", "PEXTRA", "PHASE", "PDESC", "PGPHASE", "PSTATUS" }, new string[] { "JCM_MASTER_COST_CODE" }, new string[] { "JCM_MASTER_COST_CODE" })]
		public static DataSet GetAllCostCodes(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			DataSet returnedDataSet = new DataSet();
			StringCollection inpColumnNames = new StringCollection();
			inpColumnNames.Add("PJOB");
			inpColumnNames.Add("PEXTRA");
			inpColumnNames.Add("PHASE");
			inpColumnNames.Add("PDESC");
			inpColumnNames.Add("PGPHASE");
			inpColumnNames.Add("PSTATUS");
			Hashtable inpExpParamValue = new Hashtable();
			Hashtable inpExpParamInfo = new Hashtable();
			Hashtable inpExpTableCustomOptions = new Hashtable();
			recordsaffected = 0;
			DataTable dataTableToReturn = null;
			
			// No filter is given, so every cost code of every job and extra is returned; callers
			// that need one job's codes use the filtered lookup instead.
			dataTableToReturn = dbconnection.ExecuteScan("JCM_MASTER_COST_CODE", "", inpExpParamValue, inpExpParamInfo, inpColumnNames, inpExpTableCustomOptions, LockAction.ForRead, "");

			returnedDataSet.Tables.Add(dataTableToReturn);
			if (dataTableToReturn != null)
			{
				returnedDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = returnedDataSet.Tables[0].Rows.Count;
			}
			return returnedDataSet;
		}

		/// <summary>
		/// Looks up cost-code rows where the job, extra and cost code all match the arguments. A
		/// caller can test recordsaffected for 0 to learn that no such row was found.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetCostCode (@JOBNUM String,@EXTRA String,@COSTCODE String) AS SELECT * FROM JCM_MASTER_COST_CODE WHERE PJOB=@JOBNUM AND PEXTRA=@EXTRA AND PHASE=@COSTCODE")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetCostCode [!String:JOBNUM:Default:@JOBNUM], [!String:EXTRA:Default:@EXTRA], [!String:COSTCODE:Default:@COSTCODE]")]
		[StoredProcedureColumns("*")]
		[StoredProcedureTableName("JCM_MASTER_COST_CODE")]
		[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "JCM_MASTER_COST_CODE" }, new string[] { "JCM_MASTER_COST_CODE" })]
		public static DataSet GetCostCode(String __paramJOBNUM, String __paramEXTRA, String __paramCOSTCODE, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			DataSet returnedDataSet = new DataSet();
			// No column names are added to this list; the attributes record '*' as the column set
			// for this query, and the empty list is what is passed to ExecuteScan.
			StringCollection inpColumnNames = new StringCollection();
			Hashtable inpExpParamValue = new Hashtable();
			inpExpParamValue.Add("__paramJOBNUM", __paramJOBNUM);
			inpExpParamValue.Add("__paramEXTRA", __paramEXTRA);
			inpExpParamValue.Add("__paramCOSTCODE", __paramCOSTCODE);
			Hashtable inpExpParamInfo = new Hashtable();
			Hashtable inpExpTableCustomOptions = new Hashtable();
			recordsaffected = 0;
			DataTable dataTableToReturn = null;
			
			// The phase column PHASE is compared with the cost-code argument, and all three
			// conditions must hold together for a row to be returned.
			dataTableToReturn = dbconnection.ExecuteScan("JCM_MASTER_COST_CODE", " PJOB = __paramJOBNUM   AND   PEXTRA = __paramEXTRA   AND   PHASE = __paramCOSTCODE ", inpExpParamValue, inpExpParamInfo, inpColumnNames, inpExpTableCustomOptions, LockAction.ForRead, "");

			returnedDataSet.Tables.Add(dataTableToReturn);
			if (dataTableToReturn != null)
			{
				returnedDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = returnedDataSet.Tables[0].Rows.Count;
			}
			return returnedDataSet;
		}

		/// <summary>
		/// Returns the six category columns from JCM_MASTER_CATEGORY for rows under one job, extra
		/// and cost code. If a cost code has two categories, two rows come back and recordsaffected
		/// is 2.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetCategoriesByJobExtraCC (@JOBNUM String,@EXTRA String,@COSTCODE String,@STATUS1 Int16,@STATUS2 Int16,@STATUS3 Int16) AS SELECT CJOB,CEXTRA,CPHASE,CAT,CDESC,CSTATUS FROM JCM_MASTER_CATEGORY WHERE CJOB=@JOBNUM AND CEXTRA=@EXTRA AND CPHASE=@COSTCODE")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetCategoriesByJobExtraCC [!String:JOBNUM:Default:@JOBNUM], [!String:EXTRA:Default:@EXTRA], [!String:COSTCODE:Default:@COSTCODE], [!Int16:STATUS1:Default:@STATUS1], [!Int16:STATUS2:Default:@STATUS2], [!Int16:STATUS3:Default:@STATUS3]")]
		[StoredProcedureColumns("CJOB", "CEXTRA", "CPHASE", "CAT", "CDESC", "CSTATUS")]
		[StoredProcedureTableName("JCM_MASTER_CATEGORY")]
		[StoredProcedureAliasInformation(new string[] { "CJOB", "CEXTRA", "CPHASE", "CAT", "CDESC", "CSTATUS" }, new string[] { "CJOB", "CEXTRA", "CPHASE", "CAT", "CDESC", "CSTATUS" }, new string[] { "JCM_MASTER_CATEGORY" }, new string[] { "JCM_MASTER_CATEGORY" })]
		public static DataSet GetCategoriesByJobExtraCC(String __paramJOBNUM, String __paramEXTRA, String __paramCOSTCODE, Int16 __paramSTATUS1, Int16 __paramSTATUS2, Int16 __paramSTATUS3, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			DataSet returnedDataSet = new DataSet();
			StringCollection inpColumnNames = new StringCollection();
			inpColumnNames.Add("CJOB");
			inpColumnNames.Add("CEXTRA");
			inpColumnNames.Add("CPHASE");
			inpColumnNames.Add("CAT");
			inpColumnNames.Add("CDESC");
			inpColumnNames.Add("CSTATUS");
			Hashtable inpExpParamValue = new Hashtable();
			inpExpParamValue.Add("__paramJOBNUM", __paramJOBNUM);
			inpExpParamValue.Add("__paramEXTRA", __paramEXTRA);
			inpExpParamValue.Add("__paramCOSTCODE", __paramCOSTCODE);
			inpExpParamValue.Add("__paramSTATUS1", __paramSTATUS1);
			inpExpParamValue.Add("__paramSTATUS2", __paramSTATUS2);
			inpExpParamValue.Add("__paramSTATUS3", __paramSTATUS3);
			Hashtable inpExpParamInfo = new Hashtable();
			Hashtable inpExpTableCustomOptions = new Hashtable();
			recordsaffected = 0;
			DataTable dataTableToReturn = null;
			
			// The three equality conditions use the C-prefixed columns of the category table.
			// CPHASE holds the cost code here, in the same way PHASE does in the cost code table.
			dataTableToReturn = dbconnection.ExecuteScan("JCM_MASTER_CATEGORY", " CJOB = __paramJOBNUM   AND   CEXTRA = __paramEXTRA   AND   CPHASE = __paramCOSTCODE ", inpExpParamValue, inpExpParamInfo, inpColumnNames, inpExpTableCustomOptions, LockAction.ForRead, "");

			returnedDataSet.Tables.Add(dataTableToReturn);
			if (dataTableToReturn != null)
			{
				returnedDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = returnedDataSet.Tables[0].Rows.Count;
			}
			return returnedDataSet;
		}

		/// <summary>
		/// Unfiltered counterpart of the category lookup. It returns every row of
		/// JCM_MASTER_CATEGORY with the same six columns.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetAllCategories () AS SELECT CJOB,CEXTRA,CPHASE,CAT,CDESC,CSTATUS FROM JCM_MASTER_CATEGORY")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetAllCategories ")]
		[StoredProcedureColumns("CJOB", "CEXTRA", "CPHASE", "CAT", "CDESC", "CSTATUS")]
		[StoredProcedureTableName("JCM_MASTER_CATEGORY")]
		[StoredProcedureAliasInformation(new string[] { "CJOB", "CEXTRA", "CPHASE", "CAT", "CDESC", "CSTATUS" }, new string[] { "CJOB", "CEXTRA", "CPHASE", "CAT", "CDESC", "CSTATUS" }, new string[] { "JCM_MASTER_CATEGORY" }, new string[] { "JCM_MASTER_CATEGORY" })]
		public static DataSet GetAllCategories(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			DataSet returnedDataSet = new DataSet();
			StringCollection inpColumnNames = new StringCollection();
			inpColumnNames.Add("CJOB");
			inpColumnNames.Add("CEXTRA");
			inpColumnNames.Add("CPHASE");
			inpColumnNames.Add("CAT");
			inpColumnNames.Add("CDESC");
			inpColumnNames.Add("CSTATUS");
			Hashtable inpExpParamValue = new Hashtable();
			Hashtable inpExpParamInfo = new Hashtable();
			Hashtable inpExpTableCustomOptions = new Hashtable();
			recordsaffected = 0;
			DataTable dataTableToReturn = null;
			
			// An empty filter and an empty value map mean the scan reads the whole category table.
			dataTableToReturn = dbconnection.ExecuteScan("JCM_MASTER_CATEGORY", "", inpExpParamValue, inpExpParamInfo, inpColumnNames, inpExpTableCustomOptions, LockAction.ForRead, "");

			returnedDataSet.Tables.Add(dataTableToReturn);
			if (dataTableToReturn != null)
			{
				returnedDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = returnedDataSet.Tables[0].Rows.Count;
			}
			return returnedDataSet;
		}

		/// <summary>
		/// Fetches category rows matching all four key arguments: job, extra, cost code and
		/// category. As with the single cost-code lookup, no column names are listed, in line with
		/// the '*' in the attributes.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetCategory (@JOBNUM String,@EXTRA String,@COSTCODE String,@CATEGORY String) AS SELECT * FROM JCM_MASTER_CATEGORY WHERE CJOB=@JOBNUM AND CEXTRA=@EXTRA AND CPHASE=@COSTCODE AND CAT=@CATEGORY")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetCategory [!String:JOBNUM:Default:@JOBNUM], [!String:EXTRA:Default:@EXTRA], [!String:COSTCODE:Default:@COSTCODE], [!String:CATEGORY:Default:@CATEGORY]")]
		[StoredProcedureColumns("*")]
		[StoredProcedureTableName("JCM_MASTER_CATEGORY")]
		[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "JCM_MASTER_CATEGORY" }, new string[] { "JCM_MASTER_CATEGORY" })]
		public static DataSet GetCategory(String __paramJOBNUM, String __paramEXTRA, String __paramCOSTCODE, String __paramCATEGORY, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			DataSet returnedDataSet = new DataSet();
			StringCollection inpColumnNames = new StringCollection();
			Hashtable inpExpParamValue = new Hashtable();
			inpExpParamValue.Add("__paramJOBNUM", __paramJOBNUM);
			inpExpParamValue.Add("__paramEXTRA", __paramEXTRA);
			inpExpParamValue.Add("__paramCOSTCODE", __paramCOSTCODE);
			inpExpParamValue.Add("__paramCATEGORY", __paramCATEGORY);
			Hashtable inpExpParamInfo = new Hashtable();
			Hashtable inpExpTableCustomOptions = new Hashtable();
			recordsaffected = 0;
			DataTable dataTableToReturn = null;
			
			// A row is returned only when CJOB, CEXTRA, CPHASE and CAT all equal their arguments;
			// a mismatch in any one of them drops the row.
			dataTableToReturn = dbconnection.ExecuteScan("JCM_MASTER_CATEGORY", " CJOB = __paramJOBNUM   AND   CEXTRA = __paramEXTRA   AND   CPHASE = __paramCOSTCODE   AND   CAT = __paramCATEGORY ", inpExpParamValue, inpExpParamInfo, inpColumnNames, inpExpTableCustomOptions, LockAction.ForRead, "");

			returnedDataSet.Tables.Add(dataTableToReturn);
			if (dataTableToReturn != null)
			{
				returnedDataSet.Tables[0].DefaultView.Sort = "";
				// Zero here means no category exists for that combination of keys.
				recordsaffected = returnedDataSet.Tables[0].Rows.Count;
			}
			return returnedDataSet;
		}

		/// <summary>
		/// Reads EMPID, ENAME, EPAY, ETERM and EREHIRE from a payroll employee table whose name is
		/// settled at run time. The attributes write that table as
		/// __paramPRMFile&lt;PRM_MASTER_EMPLOYEE|EMPLOYEE&gt;, a placeholder with two listed names.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetAllPREmployees (@PRMFile String) AS SELECT EMPID, ENAME, EPAY, ETERM, EREHIRE FROM @PRMFile<PRM_MASTER_EMPLOYEE|EMPLOYEE>")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetAllPREmployees [!String:PRMFile:Default:@PRMFile]")]
		[StoredProcedureColumns("EMPID", "ENAME", "EPAY", "ETERM", "EREHIRE")]
		[StoredProcedureTableName("__paramPRMFile<PRM_MASTER_EMPLOYEE|EMPLOYEE>")]
		[StoredProcedureAliasInformation(new string[] { "EMPID", "ENAME", "EPAY", "ETERM", "EREHIRE" }, new string[] { "EMPID", "ENAME", "EPAY", "ETERM", "EREHIRE" }, new string[] { "__paramPRMFile<PRM_MASTER_EMPLOYEE|EMPLOYEE>" }, new string[] { "__paramPRMFile<PRM_MASTER_EMPLOYEE|EMPLOYEE>" })]
		public static DataSet GetAllPREmployees(String __paramPRMFile, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			DataSet returnedDataSet = new DataSet();
			StringCollection inpColumnNames = new StringCollection();
			inpColumnNames.Add("EMPID");
			inpColumnNames.Add("ENAME");
			inpColumnNames.Add("EPAY");
			inpColumnNames.Add("ETERM");
			inpColumnNames.Add("EREHIRE");
			// The caller's file value is replaced with whatever GetTableName returns for it with
			// the EMPLOYEE hint. This must happen before the Add below, or the unresolved argument
			// would be stored under __paramPRMFile instead.
			__paramPRMFile = dbconnection.GetTableName(__paramPRMFile, "EMPLOYEE");
			Hashtable inpExpParamValue = new Hashtable();
			inpExpParamValue.Add("__paramPRMFile", __paramPRMFile);
			Hashtable inpExpParamInfo = new Hashtable();
			Hashtable inpExpTableCustomOptions = new Hashtable();
			recordsaffected = 0;
			DataTable dataTableToReturn = null;
			
			// The table argument is the placeholder name __paramPRMFile, which matches the key
			// just stored, rather than a literal table name. There is no filter, so every employee
			// row in that table is read.
			dataTableToReturn = dbconnection.ExecuteScan("__paramPRMFile", "", inpExpParamValue, inpExpParamInfo, inpColumnNames, inpExpTableCustomOptions, LockAction.ForRead, "");

			returnedDataSet.Tables.Add(dataTableToReturn);
			if (dataTableToReturn != null)
			{
				returnedDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = returnedDataSet.Tables[0].Rows.Count;
			}
			return returnedDataSet;
		}

		/// <summary>
		/// Returns EPPAYID values from PRM_MASTER_EMPLOYEE_PAY for one employee, restricted to rows
		/// whose EPPTYPE is below 3.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetPRPayIDsForEmployee (@EMPID String) AS SELECT EPPAYID FROM PRM_MASTER_EMPLOYEE_PAY WHERE EPEMPID=@EMPID AND EPPTYPE < 3")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetPRPayIDsForEmployee [!String:EMPID:Default:@EMPID]")]
		[StoredProcedureColumns("EPPAYID")]
		[StoredProcedureTableName("PRM_MASTER_EMPLOYEE_PAY")]
		[StoredProcedureAliasInformation(new string[] { "EPPAYID" }, new string[] { "EPPAYID" }, new string[] { "PRM_MASTER_EMPLOYEE_PAY" }, new string[] { "PRM_MASTER_EMPLOYEE_PAY" })]
		public static DataSet GetPRPayIDsForEmployee(String __paramEMPID, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			DataSet returnedDataSet = new DataSet();
			StringCollection inpColumnNames = new StringCollection();
			inpColumnNames.Add("EPPAYID");
			Hashtable inpExpParamValue = new Hashtable();
			inpExpParamValue.Add("__paramEMPID", __paramEMPID);
			Hashtable inpExpParamInfo = new Hashtable();
			Hashtable inpExpTableCustomOptions = new Hashtable();
			recordsaffected = 0;
			DataTable dataTableToReturn = null;
			
			// EPEMPID must equal the given employee id, and EPPTYPE is bounded by the literal 3
			// written into the filter. For example, a row with EPPTYPE 2 is kept and one with
			// EPPTYPE 3 is dropped.
			dataTableToReturn = dbconnection.ExecuteScan("PRM_MASTER_EMPLOYEE_PAY", " EPEMPID = __paramEMPID   AND   EPPTYPE < 3 ", inpExpParamValue, inpExpParamInfo, inpColumnNames, inpExpTableCustomOptions, LockAction.ForRead, "");

			returnedDataSet.Tables.Add(dataTableToReturn);
			if (dataTableToReturn != null)
			{
				returnedDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = returnedDataSet.Tables[0].Rows.Count;
			}
			return returnedDataSet;
		}

		/// <summary>
		/// Returns PPAYID, PDESC and PCAT for one pay id from a pay table whose name is settled at
		/// run time. The attributes write that table as __paramPRSFile&lt;PRS_SYSTEM_PAY|PAY&gt;.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetDescByPayID (@PAYID String, @PRSFile String) AS SELECT PPAYID, PDESC, PCAT FROM @PRSFile<PRS_SYSTEM_PAY|PAY> WHERE PPAYID=@PAYID")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetDescByPayID [!String:PAYID:Default:@PAYID], [!String:PRSFile:Default:@PRSFile]")]
		[StoredProcedureColumns("PPAYID", "PDESC", "PCAT")]
		[StoredProcedureTableName("__paramPRSFile<PRS_SYSTEM_PAY|PAY>")]
		[StoredProcedureAliasInformation(new string[] { "PPAYID", "PDESC", "PCAT" }, new string[] { "PPAYID", "PDESC", "PCAT" }, new string[] { "__paramPRSFile<PRS_SYSTEM_PAY|PAY>" }, new string[] { "__paramPRSFile<PRS_SYSTEM_PAY|PAY>" })]
		public static DataSet GetDescByPayID(String __paramPAYID, String __paramPRSFile, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			DataSet returnedDataSet = new DataSet();
			StringCollection inpColumnNames = new StringCollection();
			inpColumnNames.Add("PPAYID");
			inpColumnNames.Add("PDESC");
			inpColumnNames.Add("PCAT");
			// The file value is passed through GetTableName with the PAY hint before either value
			// is stored, so the resolved name is the one kept under __paramPRSFile.
			__paramPRSFile = dbconnection.GetTableName(__paramPRSFile, "PAY");
			Hashtable inpExpParamValue = new Hashtable();
			inpExpParamValue.Add("__paramPAYID", __paramPAYID);
			inpExpParamValue.Add("__paramPRSFile", __paramPRSFile);
			Hashtable inpExpParamInfo = new Hashtable();
			Hashtable inpExpTableCustomOptions = new Hashtable();
			recordsaffected = 0;
			DataTable dataTableToReturn = null;
			
			// Only the pay id appears in the filter. The file value is used through the table
			// placeholder __paramPRSFile, which matches the key stored above.
			dataTableToReturn = dbconnection.ExecuteScan("__paramPRSFile", " PPAYID = __paramPAYID ", inpExpParamValue, inpExpParamInfo, inpColumnNames, inpExpTableCustomOptions, LockAction.ForRead, "");

			returnedDataSet.Tables.Add(dataTableToReturn);
			if (dataTableToReturn != null)
			{
				returnedDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = returnedDataSet.Tables[0].Rows.Count;
			}
			return returnedDataSet;
		}

	}
}
