/*
 * Reads the EQID and notes column of PJF_FIELDREPORTS_EQUIPMENT rows whose EQID equals the given
 * number, and returns them in a new DataSet. The method checks the connection, builds a column
 * list, a parameter table and a column-to-name map, passes all of them to one ExecuteScan call,
 * and reports the row count through the out parameter.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsData
{
	/// <summary>
	/// Summary description for Stored Procedures.
	/// </summary>
	public partial class StoredProcedures
	{
		#region FieldReportEquipmentSelectNotes
		/// <summary>
		/// FieldReportEquipmentSelectNotes Stored Procedure
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportEquipmentSelectNotes [!Double:EQID:Default:@EQID]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportEquipmentSelectNotes( @EQID System.Double) AS SELECT EQID, __NOTES__ AS Notes FROM PJF_FIELDREPORTS_EQUIPMENT WHERE EQID=@EQID")]
		[StoredProcedureColumns(new string[]{"EQID","__NOTES__"})]
		[StoredProcedureAliasInformation(new string[]{"EQID","Notes"}, new string[]{"EQID","__NOTES__"}, new string[]{"PJF_FIELDREPORTS_EQUIPMENT"}, new string[]{"PJF_FIELDREPORTS_EQUIPMENT"})]
		[StoredProcedureTableName("PJF_FIELDREPORTS_EQUIPMENT")]
		public static DataSet FieldReportEquipmentSelectNotes(double __paramEQID, IDataBridge dbconnection, out int recordsaffected)
		{ 
			// A null bridge is rejected before any collection is built, so the caller gets
			// StoredProcedureException instead of a failure inside ExecuteScan.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet sPResult = new DataSet();
			StringCollection fieldNames = new StringCollection();
			fieldNames.Add("EQID");
			fieldNames.Add("__NOTES__");

			Hashtable parameters = new Hashtable();
			// The filter text passed to ExecuteScan refers to the value by this exact key, so the
			// two spellings must stay identical.
			parameters.Add("__paramEQID", __paramEQID);

			Hashtable aliasNames = new Hashtable();
			Hashtable tableAndAliasnames = new Hashtable();
			// Pairs the stored column __NOTES__ with the name Notes, the same pairing the alias
			// attribute declares.
			tableAndAliasnames.Add("__NOTES__", "Notes");
			// An out parameter must be assigned before the method returns, so the count starts at
			// 0 until a table comes back.
			recordsaffected = 0;
			DataTable result = null;
			result = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EQUIPMENT" , " EQID = __paramEQID " , parameters, aliasNames, fieldNames, tableAndAliasnames, LockAction.Default, "");
			sPResult.Tables.Add(result);

			if (result!=null)
			{
				// An empty sort string leaves the default view in the row order the scan produced.
				sPResult.Tables[0].DefaultView.Sort="";
				recordsaffected = sPResult.Tables[0].Rows.Count;
			}
			return sPResult;
		}
		#endregion
	}
}
