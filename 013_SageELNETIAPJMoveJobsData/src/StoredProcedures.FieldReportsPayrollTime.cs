/*
 * Reads rows of PJF_FIELDREPORTS_PAYROLL_TIME through an IDataBridge scan and hands them back as
 * the single table of a new DataSet. spPayrollTimeForFieldReport narrows the scan to one PRFRID
 * value and to rows whose _PUSHDOWN_ is 2, while spAllFieldReportsPayrollTime passes an empty
 * filter and so reads every row. Both methods reject a null bridge first, scan without a lock and
 * report the number of rows read through recordsaffected.
 */
using System;
using System.Data;
using Sage.Data.ELNETIA;
using System.Collections.Specialized;
using System.Collections;
using Sage.ELNETIA;
namespace Sage.ELNETIA.PJMoveJobsData
{
	/// <summary>
	/// Retrieves the payroll time section for a single field report. Original stored procedure spPayrollTimeForFieldReport (@fieldReportIndex System.Double) AS SELECT * FROM PJF_FIELDREPORTS_PAYROLL_TIME WHERE PRFRID=@fieldReportIndex and _PUSHDOWN_=2
	/// </summary>
	public partial class StoredProcedures
	{
		
		[StoredProcedureTableName("PJF_FIELDREPORTS_PAYROLL_TIME")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPayrollTimeForFieldReport [!Double:fieldReportIndex:Default:@fieldReportIndex]")]
		[StoredProcedureAliasInformationAttribute(new string[] {"*"}, new string[] {"*"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"})]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPayrollTimeForFieldReport (@fieldReportIndex System.Double) AS SELECT * FROM PJF_FIELDREPORTS_PAYROLL_TIME WHERE PRFRID=@fieldReportIndex and _PUSHDOWN_=2")]
		public static DataSet spPayrollTimeForFieldReport( double __paramfieldReportIndex, IDataBridge  dbconnection, out int recordsaffected)
		{
			// check sql connection and transaction
			if (dbconnection == null)
			{
				// A null bridge throws here, before any hashtable is built or recordsaffected is
				// given a value.
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet dsReturnValue = new DataSet();
			StringCollection pushdownColumns = new StringCollection();
			Hashtable paramToValueHT = new Hashtable();
			// The key must match the name written in the filter text of the scan below, because
			// the filter refers to the value by this key instead of holding the number itself.
			paramToValueHT.Add("__paramfieldReportIndex", __paramfieldReportIndex);
			Hashtable nameToParamHT = new Hashtable();
			Hashtable origNameToParamHT = new Hashtable();
			
			// pass the nameToValue hashtable and name to param hashtable
			// to the QueryByHashtable method
			recordsaffected = 0;
			DataTable tempTable = null;
			// The filter names __paramfieldReportIndex, which the bridge resolves through
			// paramToValueHT; the other three collections go in empty, and LockAction.None reads
			// without taking a lock.
			tempTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_PAYROLL_TIME", " PRFRID = __paramfieldReportIndex   AND   _PUSHDOWN_ = 2 ", paramToValueHT, nameToParamHT, pushdownColumns, origNameToParamHT, LockAction.None, "");
			dsReturnValue.Tables.Add(tempTable);
			if (tempTable != null)
			{
				// Clearing the sort leaves the default view in the order the scan returned the
				// rows.
				dsReturnValue.Tables[0].DefaultView.Sort = "";
				// recordsaffected keeps its 0 when no table came back; otherwise it is the row
				// count, so a report with 3 payroll time lines gives 3.
				recordsaffected = dsReturnValue.Tables[0].Rows.Count;
			}
			return dsReturnValue;
		}
		
		[StoredProcedureTableName("PJF_FIELDREPORTS_PAYROLL_TIME")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsPayrollTime ")]
		[StoredProcedureAliasInformationAttribute(new string[] {"*"}, new string[] {"*"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"})]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsPayrollTime () AS SELECT * FROM PJF_FIELDREPORTS_PAYROLL_TIME")]
		public static DataSet spAllFieldReportsPayrollTime( IDataBridge  dbconnection, out int recordsaffected)
		{
			// check sql connection and transaction
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet dsReturnValue = new DataSet();
			StringCollection pushdownColumns = new StringCollection();
			Hashtable paramToValueHT = new Hashtable();
			Hashtable nameToParamHT = new Hashtable();
			Hashtable origNameToParamHT = new Hashtable();
			
			// pass the nameToValue hashtable and name to param hashtable
			// to the QueryByHashtable method
			recordsaffected = 0;
			DataTable tempTable = null;
			// An empty filter with an empty parameter table makes this scan return the whole
			// table, unlike the filtered scan above.
			tempTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_PAYROLL_TIME", "", paramToValueHT, nameToParamHT, pushdownColumns, origNameToParamHT, LockAction.None, "");
			dsReturnValue.Tables.Add(tempTable);
			if (tempTable != null)
			{
				dsReturnValue.Tables[0].DefaultView.Sort = "";
				// Here the count covers every row of the table, not just the rows of one report.
				recordsaffected = dsReturnValue.Tables[0].Rows.Count;
			}
			return dsReturnValue;
		}
	}
}
