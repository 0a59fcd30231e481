/*
 * Inserts one row into PJF_FIELDREPORTS_WORK_ACTIVITIES through an IDataBridge insert, taking
 * twenty column values as arguments. The arguments are copied twice: by column name, with the five
 * date arguments (start, end, WRCUST2 and the two stamps) converted to DateTime unless they are
 * null or DBNull, and by parameter name with no change. ExecuteNonQuery takes both tables, fills a
 * result table and the affected count, and the method returns that table when it has columns, or
 * null when it has none.
 */
using System;
using System.Data;
using Sage.Data.ELNETIA;
using System.Collections;
using Sage.ELNETIA;
namespace Sage.ELNETIA.PJMoveJobsData
{
	/// <summary>
	/// Original stored procedures heading... CREATE PROCEDURE spAllFieldReportsWorkActivities_INSERT
	///     ( 
	///         @WRID Double
	///         ,@WRFRID Double
	///         ,@WRSTDT DateTime
	///         ,@WRENDDT DateTime
	///         ,@WRDESC String
	///         ,@WREXTRA String
	///         ,@WRCC String
	///         ,@WRCAT String
	///         ,@WRPCTCP Double
	///         ,@WRPRUNT Double
	///         ,@WRCUST1 String
	///         ,@WRCUST2 DateTime
	///         ,@WRCUST3 Boolean
	///         ,@WRCUST4 Double
	///         ,@WRSTMP String
	///         ,@WRDSTMP DateTime
	///         ,@WRTSTMP DateTime
	///         ,@WRRWID String
	///         ,@__NOTES__ String
	///         ,@__LINKS__ String
	///     )
	/// 
	///  AS 
	/// 
	///  INSERT INTO PJF_FIELDREPORTS_WORK_ACTIVITIES(WRID, WRFRID, WRSTDT,
	///     WRENDDT, WRDESC, WREXTRA, WRCC, WRCAT, WRPCTCP, WRPRUNT, WRCUST1,
	///     WRCUST2, WRCUST3, WRCUST4, WRSTMP, WRDSTMP, WRTSTMP, WRRWID,
	///     __NOTES__, __LINKS__) VALUES(@WRID, @WRFRID, @WRSTDT, @WRENDDT,
	///     @WRDESC, @WREXTRA, @WRCC, @WRCAT, @WRPCTCP, @WRPRUNT, @WRCUST1,
	///     @WRCUST2, @WRCUST3, @WRCUST4, @WRSTMP, @WRDSTMP, @WRTSTMP
	///     ,@WRRWID, @__NOTES__, @__LINKS__)
	/// </summary>
	public partial class StoredProcedures
	{
		
		/// <summary>
		/// Each bracketed entry pairs a parameter type with its column in the order of the method
		/// signature; a new or renamed column has to change this string, the signature and both
		/// hashtables in step.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsWorkActivities_INSERT [!Double:WRID:Default:@WRID], [!Double:WRFRID:Default:@WRFRID], [!DateTime:WRSTDT:Default:@WRSTDT], [!DateTime:WRENDDT:Default:@WRENDDT], [!String:WRDESC:Default:@WRDESC], [!String:WREXTRA:Default:@WREXTRA], [!String:WRCC:Default:@WRCC], [!String:WRCAT:Default:@WRCAT], [!Double:WRPCTCP:Default:@WRPCTCP], [!Double:WRPRUNT:Default:@WRPRUNT], [!String:WRCUST1:Default:@WRCUST1], [!DateTime:WRCUST2:Default:@WRCUST2], [!Boolean:WRCUST3:Default:@WRCUST3], [!Double:WRCUST4:Default:@WRCUST4], [!String:WRSTMP:Default:@WRSTMP], [!DateTime:WRDSTMP:Default:@WRDSTMP], [!DateTime:WRTSTMP:Default:@WRTSTMP], [!String:WRRWID:Default:@WRRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_WORK_ACTIVITIES")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_WORK_ACTIVITIES"}, new string[] {"PJF_FIELDREPORTS_WORK_ACTIVITIES"})]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsWorkActivities_INSERT (@WRID System.Double, @WRFRID System.Double, @WRSTDT System.DateTime, @WRENDDT System.DateTime, @WRDESC System.String, @WREXTRA System.String, @WRCC System.String, @WRCAT System.String, @WRPCTCP System.Double, @WRPRUNT System.Double, @WRCUST1 System.String, @WRCUST2 System.DateTime, @WRCUST3 System.Boolean, @WRCUST4 System.Double, @WRSTMP System.String, @WRDSTMP System.DateTime, @WRTSTMP System.DateTime, @WRRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJF_FIELDREPORTS_WORK_ACTIVITIES (WRID, WRFRID, WRSTDT, WRENDDT, WRDESC, WREXTRA, WRCC, WRCAT, WRPCTCP, WRPRUNT, WRCUST1, WRCUST2, WRCUST3, WRCUST4, WRSTMP, WRDSTMP, WRTSTMP, WRRWID, __NOTES__, __LINKS__) VALUES(@WRID, @WRFRID, @WRSTDT, @WRENDDT, @WRDESC, @WREXTRA, @WRCC, @WRCAT, @WRPCTCP, @WRPRUNT, @WRCUST1, @WRCUST2, @WRCUST3, @WRCUST4, @WRSTMP, @WRDSTMP, @WRTSTMP, @WRRWID, @__NOTES__, @__LINKS__)")]
		public static DataTable spAllFieldReportsWorkActivities_INSERT( double __paramWRID,  double __paramWRFRID,  object __paramWRSTDT,  object __paramWRENDDT,  string __paramWRDESC,  string __paramWREXTRA,  string __paramWRCC,  string __paramWRCAT,  double __paramWRPCTCP,  double __paramWRPRUNT,  string __paramWRCUST1,  object __paramWRCUST2,  bool __paramWRCUST3,  double __paramWRCUST4,  string __paramWRSTMP,  object __paramWRDSTMP,  object __paramWRTSTMP,  string __paramWRRWID,  string __param__NOTES__,  string __param__LINKS__, IDataBridge  dbconnection, out int recordsaffected)
		{
			// A null bridge ends the call with an exception before any value is copied.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// Set to 0 first because an out parameter must have a value; ExecuteNonQuery then
			// writes the real count.
			recordsaffected = 0;
			
			// convert parameters to hashtable
			Hashtable nameToValueHT = new Hashtable();
			// The column-name table takes doubles, booleans and strings exactly as passed; only
			// the date columns are converted.
			nameToValueHT.Add("WRID", __paramWRID);
			nameToValueHT.Add("WRFRID", __paramWRFRID);
			// null and DBNull pass through so an empty start date can be stored; any other value
			// is converted, so a parseable string becomes a DateTime and an unparseable one throws
			// FormatException before the insert runs.
			nameToValueHT.Add("WRSTDT", ((__paramWRSTDT == null || __paramWRSTDT is DBNull) ? __paramWRSTDT : System.Convert.ToDateTime(__paramWRSTDT)));
			// The end date follows the same rule, and nothing here checks that it comes after the
			// start date.
			nameToValueHT.Add("WRENDDT", ((__paramWRENDDT == null || __paramWRENDDT is DBNull) ? __paramWRENDDT : System.Convert.ToDateTime(__paramWRENDDT)));
			nameToValueHT.Add("WRDESC", __paramWRDESC);
			nameToValueHT.Add("WREXTRA", __paramWREXTRA);
			nameToValueHT.Add("WRCC", __paramWRCC);
			nameToValueHT.Add("WRCAT", __paramWRCAT);
			nameToValueHT.Add("WRPCTCP", __paramWRPCTCP);
			nameToValueHT.Add("WRPRUNT", __paramWRPRUNT);
			nameToValueHT.Add("WRCUST1", __paramWRCUST1);
			// WRCUST2 is converted by the same null, DBNull and Convert.ToDateTime rule as the two
			// activity dates.
			nameToValueHT.Add("WRCUST2", ((__paramWRCUST2 == null || __paramWRCUST2 is DBNull) ? __paramWRCUST2 : System.Convert.ToDateTime(__paramWRCUST2)));
			nameToValueHT.Add("WRCUST3", __paramWRCUST3);
			nameToValueHT.Add("WRCUST4", __paramWRCUST4);
			nameToValueHT.Add("WRSTMP", __paramWRSTMP);
			// Both stamp dates take the same conversion, so a stamp given as a string reaches the
			// column table as a DateTime.
			nameToValueHT.Add("WRDSTMP", ((__paramWRDSTMP == null || __paramWRDSTMP is DBNull) ? __paramWRDSTMP : System.Convert.ToDateTime(__paramWRDSTMP)));
			nameToValueHT.Add("WRTSTMP", ((__paramWRTSTMP == null || __paramWRTSTMP is DBNull) ? __paramWRTSTMP : System.Convert.ToDateTime(__paramWRTSTMP)));
			nameToValueHT.Add("WRRWID", __paramWRRWID);
			nameToValueHT.Add("__NOTES__", __param__NOTES__);
			nameToValueHT.Add("__LINKS__", __param__LINKS__);
			
			// convert parameters to hashtable
			Hashtable origParamToValueHT = new Hashtable();
			// Keys here carry the __param prefix, and the values stay unconverted, so a string
			// date is still a string in this table.
			origParamToValueHT.Add("__paramWRID", __paramWRID);
			origParamToValueHT.Add("__paramWRFRID", __paramWRFRID);
			origParamToValueHT.Add("__paramWRSTDT", __paramWRSTDT);
			origParamToValueHT.Add("__paramWRENDDT", __paramWRENDDT);
			origParamToValueHT.Add("__paramWRDESC", __paramWRDESC);
			origParamToValueHT.Add("__paramWREXTRA", __paramWREXTRA);
			origParamToValueHT.Add("__paramWRCC", __paramWRCC);
			origParamToValueHT.Add("__paramWRCAT", __paramWRCAT);
			origParamToValueHT.Add("__paramWRPCTCP", __paramWRPCTCP);
			origParamToValueHT.Add("__paramWRPRUNT", __paramWRPRUNT);
			origParamToValueHT.Add("__paramWRCUST1", __paramWRCUST1);
			origParamToValueHT.Add("__paramWRCUST2", __paramWRCUST2);
			origParamToValueHT.Add("__paramWRCUST3", __paramWRCUST3);
			origParamToValueHT.Add("__paramWRCUST4", __paramWRCUST4);
			origParamToValueHT.Add("__paramWRSTMP", __paramWRSTMP);
			origParamToValueHT.Add("__paramWRDSTMP", __paramWRDSTMP);
			origParamToValueHT.Add("__paramWRTSTMP", __paramWRTSTMP);
			origParamToValueHT.Add("__paramWRRWID", __paramWRRWID);
			origParamToValueHT.Add("__param__NOTES__", __param__NOTES__);
			origParamToValueHT.Add("__param__LINKS__", __param__LINKS__);
			
			// pass the nameToValue hashtable and name to param hashtable
			// to the QueryByHashtable method
			DataTable returnTable = new DataTable();
			// The empty filter means the insert has no WHERE part; the bridge writes any returned
			// rows into returnTable and the number of inserted rows into recordsaffected.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_WORK_ACTIVITIES", "", origParamToValueHT, nameToValueHT, QueryType.Insert, returnTable, out recordsaffected);
			// Return the table if it has at least
			// one column.
			if (returnTable.Columns.Count > 0)
			{
				return returnTable;
			}
			// A result with no columns gives null rather than an empty table, so callers have to
			// check for null before reading rows.
			return null;
		}
	}
}
