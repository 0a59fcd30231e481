/*
 * Inserts one row into PJF_FIELDREPORTS_PAYROLL_TIME through an IDataBridge insert, taking
 * twenty-one column values as arguments. The same arguments are copied into two hashtables: one
 * keyed by column name, with the four date arguments turned into DateTime unless they are null or
 * DBNull, and one keyed by parameter name, holding the raw values. Both go to ExecuteNonQuery,
 * which fills a result table and sets recordsaffected; the method returns that table only when the
 * bridge gave it columns, and null otherwise.
 */
using System;
using System.Data;
using Sage.Data.ELNETIA;
using System.Collections;
using Sage.ELNETIA;
namespace Sage.ELNETIA.PJMoveJobsData
{
	/// <summary>
	/// Original stored procedures heading... CREATE PROCEDURE
	///     spAllFieldReportsPayrollTime_INSERT
	///     ( 
	///         @PRID Double
	///         ,@PRFRID Double
	///         ,@PREMPID String
	///         ,@PRTDATE DateTime
	///         ,@PRTPID String
	///         ,@PRUNITS Double
	///         ,@PREXTRA String
	///         ,@PRCC String
	///         ,@PRCAT String
	///         ,@PRTOBAT String
	///         ,@PRSENT Boolean
	///         ,@PRCUST1 String
	///         ,@PRCUST2 DateTime
	///         ,@PRCUST3 Boolean
	///         ,@PRCUST4 Double
	///         ,@PRSTMP String
	///         ,@PRDSTMP DateTime
	///         ,@PRTSTMP DateTime
	///         ,@PRRWID String
	///         ,@__NOTES__ String
	///         ,@__LINKS__ String
	///     )
	/// 
	///  AS 
	/// 
	///  INSERT INTO PJF_FIELDREPORTS_PAYROLL_TIME(PRID, PRFRID, PREMPID,
	///     PRTDATE, PRTPID, PRUNITS, PREXTRA, PRCC, PRCAT, PRTOBAT, PRSENT,
	///     PRCUST1, PRCUST2, PRCUST3, PRCUST4, PRSTMP, PRDSTMP, PRTSTMP,
	///     PRRWID, __NOTES__, __LINKS__) VALUES(@PRID, @PRFRID, @PREMPID,
	///     @PRTDATE, @PRTPID, @PRUNITS, @PREXTRA, @PRCC, @PRCAT, @PRTOBAT,
	///     @PRSENT, @PRCUST1, @PRCUST2, @PRCUST3, @PRCUST4, @PRSTMP, @PRDSTMP,
	///     @PRTSTMP , @PRRWID, @__NOTES__, @__LINKS__)
	/// </summary>
	public partial class StoredProcedures
	{
		
		/// <summary>
		/// The bracketed entries in the call string give each parameter's type and column in the
		/// same order as the method signature, so adding or reordering a column means changing the
		/// signature, both hashtables and this string together.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsPayrollTime_INSERT [!Double:PRID:Default:@PRID], [!Double:PRFRID:Default:@PRFRID], [!String:PREMPID:Default:@PREMPID], [!DateTime:PRTDATE:Default:@PRTDATE], [!String:PRTPID:Default:@PRTPID], [!Double:PRUNITS:Default:@PRUNITS], [!String:PREXTRA:Default:@PREXTRA], [!String:PRCC:Default:@PRCC], [!String:PRCAT:Default:@PRCAT], [!String:PRTOBAT:Default:@PRTOBAT], [!Boolean:PRSENT:Default:@PRSENT], [!String:PRCUST1:Default:@PRCUST1], [!DateTime:PRCUST2:Default:@PRCUST2], [!Boolean:PRCUST3:Default:@PRCUST3], [!Double:PRCUST4:Default:@PRCUST4], [!String:PRSTMP:Default:@PRSTMP], [!DateTime:PRDSTMP:Default:@PRDSTMP], [!DateTime:PRTSTMP:Default:@PRTSTMP], [!String:PRRWID:Default:@PRRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_PAYROLL_TIME")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"})]
		[StoredProcedureOriginalQueryAttribute("Insert a Field Reports Payroll Time record CREATE PROCEDURE spAllFieldReportsPayrollTime_INSERT (@PRID System.Double, @PRFRID System.Double, @PREMPID System.String, @PRTDATE System.DateTime, @PRTPID System.String, @PRUNITS System.Double, @PREXTRA System.String, @PRCC System.String, @PRCAT System.String, @PRTOBAT System.String, @PRSENT System.Boolean, @PRCUST1 System.String, @PRCUST2 System.DateTime, @PRCUST3 System.Boolean, @PRCUST4 System.Double, @PRSTMP System.String, @PRDSTMP System.DateTime, @PRTSTMP System.DateTime, @PRRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJF_FIELDREPORTS_PAYROLL_TIME (PRID, PRFRID, PREMPID, PRTDATE, PRTPID, PRUNITS, PREXTRA, PRCC, PRCAT, PRTOBAT, PRSENT, PRCUST1, PRCUST2, PRCUST3, PRCUST4, PRSTMP, PRDSTMP, PRTSTMP, PRRWID, __NOTES__, __LINKS__) VALUES(@PRID, @PRFRID, @PREMPID, @PRTDATE, @PRTPID, @PRUNITS, @PREXTRA, @PRCC, @PRCAT, @PRTOBAT, @PRSENT, @PRCUST1, @PRCUST2, @PRCUST3, @PRCUST4, @PRSTMP, @PRDSTMP, @PRTSTMP, @PRRWID, @__NOTES__, @__LINKS__)")]
		public static DataTable spAllFieldReportsPayrollTime_INSERT( double __paramPRID,  double __paramPRFRID,  string __paramPREMPID,  object __paramPRTDATE,  string __paramPRTPID,  double __paramPRUNITS,  string __paramPREXTRA,  string __paramPRCC,  string __paramPRCAT,  string __paramPRTOBAT,  bool __paramPRSENT,  string __paramPRCUST1,  object __paramPRCUST2,  bool __paramPRCUST3,  double __paramPRCUST4,  string __paramPRSTMP,  object __paramPRDSTMP,  object __paramPRTSTMP,  string __paramPRRWID,  string __param__NOTES__,  string __param__LINKS__, IDataBridge  dbconnection, out int recordsaffected)
		{
			// A null bridge throws before recordsaffected is set, so callers get the exception
			// instead of a zero count.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// recordsaffected must have a value on every way out; it starts at 0 here and is then
			// overwritten through the out argument of ExecuteNonQuery.
			recordsaffected = 0;
			
			// convert parameters to hashtable
			Hashtable nameToValueHT = new Hashtable();
			// Keys in this table are bare column names; Hashtable.Add throws on a duplicate key,
			// so each column can appear only once.
			nameToValueHT.Add("PRID", __paramPRID);
			nameToValueHT.Add("PRFRID", __paramPRFRID);
			nameToValueHT.Add("PREMPID", __paramPREMPID);
			// The date arguments are typed object so callers can pass null or DBNull, which go
			// through unchanged; any other value goes through Convert.ToDateTime, so a DateTime
			// stays as it is, a parseable string becomes a DateTime and an unparseable one throws
			// FormatException before the database is touched.
			nameToValueHT.Add("PRTDATE", ((__paramPRTDATE == null || __paramPRTDATE is DBNull) ? __paramPRTDATE : System.Convert.ToDateTime(__paramPRTDATE)));
			nameToValueHT.Add("PRTPID", __paramPRTPID);
			nameToValueHT.Add("PRUNITS", __paramPRUNITS);
			nameToValueHT.Add("PREXTRA", __paramPREXTRA);
			nameToValueHT.Add("PRCC", __paramPRCC);
			nameToValueHT.Add("PRCAT", __paramPRCAT);
			nameToValueHT.Add("PRTOBAT", __paramPRTOBAT);
			nameToValueHT.Add("PRSENT", __paramPRSENT);
			nameToValueHT.Add("PRCUST1", __paramPRCUST1);
			// Same pass-through for null and DBNull, and the same conversion, as for PRTDATE.
			nameToValueHT.Add("PRCUST2", ((__paramPRCUST2 == null || __paramPRCUST2 is DBNull) ? __paramPRCUST2 : System.Convert.ToDateTime(__paramPRCUST2)));
			nameToValueHT.Add("PRCUST3", __paramPRCUST3);
			nameToValueHT.Add("PRCUST4", __paramPRCUST4);
			nameToValueHT.Add("PRSTMP", __paramPRSTMP);
			// Both stamp dates follow the same rule, so a string stamp reaches the column table as
			// a DateTime.
			nameToValueHT.Add("PRDSTMP", ((__paramPRDSTMP == null || __paramPRDSTMP is DBNull) ? __paramPRDSTMP : System.Convert.ToDateTime(__paramPRDSTMP)));
			nameToValueHT.Add("PRTSTMP", ((__paramPRTSTMP == null || __paramPRTSTMP is DBNull) ? __paramPRTSTMP : System.Convert.ToDateTime(__paramPRTSTMP)));
			nameToValueHT.Add("PRRWID", __paramPRRWID);
			nameToValueHT.Add("__NOTES__", __param__NOTES__);
			nameToValueHT.Add("__LINKS__", __param__LINKS__);

			// convert parameters to hashtable
			Hashtable origParamToValueHT = new Hashtable();
			// This table keeps the arguments under their parameter names with no date conversion,
			// so a date given as a string is still a string here.
			origParamToValueHT.Add("__paramPRID", __paramPRID);
			origParamToValueHT.Add("__paramPRFRID", __paramPRFRID);
			origParamToValueHT.Add("__paramPREMPID", __paramPREMPID);
			origParamToValueHT.Add("__paramPRTDATE", __paramPRTDATE);
			origParamToValueHT.Add("__paramPRTPID", __paramPRTPID);
			origParamToValueHT.Add("__paramPRUNITS", __paramPRUNITS);
			origParamToValueHT.Add("__paramPREXTRA", __paramPREXTRA);
			origParamToValueHT.Add("__paramPRCC", __paramPRCC);
			origParamToValueHT.Add("__paramPRCAT", __paramPRCAT);
			origParamToValueHT.Add("__paramPRTOBAT", __paramPRTOBAT);
			origParamToValueHT.Add("__paramPRSENT", __paramPRSENT);
			origParamToValueHT.Add("__paramPRCUST1", __paramPRCUST1);
			origParamToValueHT.Add("__paramPRCUST2", __paramPRCUST2);
			origParamToValueHT.Add("__paramPRCUST3", __paramPRCUST3);
			origParamToValueHT.Add("__paramPRCUST4", __paramPRCUST4);
			origParamToValueHT.Add("__paramPRSTMP", __paramPRSTMP);
			origParamToValueHT.Add("__paramPRDSTMP", __paramPRDSTMP);
			origParamToValueHT.Add("__paramPRTSTMP", __paramPRTSTMP);
			origParamToValueHT.Add("__paramPRRWID", __paramPRRWID);
			origParamToValueHT.Add("__param__NOTES__", __param__NOTES__);
			origParamToValueHT.Add("__param__LINKS__", __param__LINKS__);
			
			// pass the nameToValue hashtable and name to param hashtable
			// to the QueryByHashtable method
			DataTable returnTable = new DataTable();
			// The empty filter string means the insert has no WHERE part; the bridge gets the raw
			// parameter values and the column values, writes any rows it returns into returnTable
			// and writes the count into recordsaffected.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_PAYROLL_TIME", "", origParamToValueHT, nameToValueHT, QueryType.Insert, returnTable, out recordsaffected);
			// Return the table if it has at least
			// one column.
			if (returnTable.Columns.Count > 0)
			{
				return returnTable;
			}
			// A result table with no columns means the bridge gave nothing back, so callers get
			// null instead of an empty table and have to check for it.
			return null;
		}
	}
}
