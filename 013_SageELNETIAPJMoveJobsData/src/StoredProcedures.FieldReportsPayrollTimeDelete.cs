using System;
using Sage.Data.ELNETIA;
using System.Collections;
using Sage.ELNETIA;
namespace Sage.ELNETIA.PJMoveJobsData
{
	/// <summary>
	/// Original stored procedures heading... CREATE PROCEDURE
	///     spAllFieldReportsPayrollTime_DELETE
	///     ( 
	///         @Original_PRID Double
	///         ,@Original_PRFRID Double
	///         ,@Original_PREMPID String
	///         ,@Original_PRTDATE DateTime
	///         ,@Original_PRTPID String
	///         ,@Original_PRUNITS Double
	///         ,@Original_PREXTRA String
	///         ,@Original_PRCC String
	///         ,@Original_PRCAT String
	///         ,@Original_PRTOBAT String
	///         ,@Original_PRSENT Boolean
	///         ,@Original_PRCUST1 String
	///         ,@Original_PRCUST2 DateTime
	///         ,@Original_PRCUST3 Boolean
	///         ,@Original_PRCUST4 Double
	///         ,@Original_PRSTMP String
	///         ,@Original_PRDSTMP DateTime
	///         ,@Original_PRTSTMP DateTime
	///     )
	/// 
	///  AS 
	/// 
	///  DELETE FROM PJF_FIELDREPORTS_PAYROLL_TIME WHERE
	///     PRID=@Original_PRID and PRFRID=@Original_PRFRID and
	///     PREMPID=@Original_PREMPID and PRTDATE=@Original_PRTDATE and
	///     PRTPID=@Original_PRTPID and PRUNITS=@Original_PRUNITS and
	///     PREXTRA=@Original_PREXTRA and PRCC=@Original_PRCC and
	///     PRCAT=@Original_PRCAT and PRTOBAT=@Original_PRTOBAT and
	///     PRSENT=@Original_PRSENT and PRCUST1=@Original_PRCUST1 and
	///     PRCUST2=@Original_PRCUST2 and PRCUST3=@Original_PRCUST3 and
	///     PRCUST4=@Original_PRCUST4 and PRSTMP=@Original_PRSTMP and
	///     PRDSTMP=@Original_PRDSTMP and PRTSTMP=@Original_PRTSTMP
	/// </summary>
	public partial class StoredProcedures
	{
		
		/// <summary>
		/// Method to call the spAllFieldReportsPayrollTime_DELETE stored procedure.
		/// </summary>
		/// <param name="__paramOriginal_PRID" type="System.Double">
		///     <para>
		///         The @Original_PRID parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRFRID" type="System.Double">
		///     <para>
		///         The @Original_PRFRID parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PREMPID" type="System.String">
		///     <para>
		///         The @Original_PREMPID parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRTDATE" type="System.DateTime">
		///     <para>
		///         The @Original_PRTDATE parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRTPID" type="System.String">
		///     <para>
		///         The @Original_PRTPID parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRUNITS" type="System.Double">
		///     <para>
		///         The @Original_PRUNITS parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PREXTRA" type="System.String">
		///     <para>
		///         The @Original_PREXTRA parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRCC" type="System.String">
		///     <para>
		///         The @Original_PRCC parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRCAT" type="System.String">
		///     <para>
		///         The @Original_PRCAT parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRTOBAT" type="System.String">
		///     <para>
		///         The @Original_PRTOBAT parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRSENT" type="System.Boolean">
		///     <para>
		///         The @Original_PRSENT parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRCUST1" type="System.String">
		///     <para>
		///         The @Original_PRCUST1 parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRCUST2" type="System.DateTime">
		///     <para>
		///         The @Original_PRCUST2 parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRCUST3" type="System.Boolean">
		///     <para>
		///         The @Original_PRCUST3 parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRCUST4" type="System.Double">
		///     <para>
		///         The @Original_PRCUST4 parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRSTMP" type="System.String">
		///     <para>
		///         The @Original_PRSTMP parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRDSTMP" type="System.DateTime">
		///     <para>
		///         The @Original_PRDSTMP parameter.
		///     </para>
		/// </param>
		/// <param name="__paramOriginal_PRTSTMP" type="System.DateTime">
		///     <para>
		///         The @Original_PRTSTMP parameter.
		///     </para>
		/// </param>
		/// <param name="dbconnection" type="Sage.Data.ELNETIA.IDataBridge">
		///     <para>
		///         The database connection.
		///     </para>
		/// </param>
		/// <param name="recordsaffected" type="System.Int32">
		///     <para>
		///         Number of records affected.
		///     </para>
		/// </param>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsPayrollTime_DELETE [!Double:PRID:Original:@Original_PRID], [!Double:PRFRID:Original:@Original_PRFRID], [!String:PREMPID:Original:@Original_PREMPID], [!DateTime:PRTDATE:Original:@Original_PRTDATE], [!String:PRTPID:Original:@Original_PRTPID], [!Double:PRUNITS:Original:@Original_PRUNITS], [!String:PREXTRA:Original:@Original_PREXTRA], [!String:PRCC:Original:@Original_PRCC], [!String:PRCAT:Original:@Original_PRCAT], [!String:PRTOBAT:Original:@Original_PRTOBAT], [!Boolean:PRSENT:Original:@Original_PRSENT], [!String:PRCUST1:Original:@Original_PRCUST1], [!DateTime:PRCUST2:Original:@Original_PRCUST2], [!Boolean:PRCUST3:Original:@Original_PRCUST3], [!Double:PRCUST4:Original:@Original_PRCUST4], [!String:PRSTMP:Original:@Original_PRSTMP], [!DateTime:PRDSTMP:Original:@Original_PRDSTMP], [!DateTime:PRTSTMP:Original:@Original_PRTSTMP]")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_PAYROLL_TIME")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"})]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsPayrollTime_DELETE (@Original_PRID System.Double, @Original_PRFRID System.Double, @Original_PREMPID System.String, @Original_PRTDATE System.DateTime, @Original_PRTPID System.String, @Original_PRUNITS System.Double, @Original_PREXTRA System.String, @Original_PRCC System.String, @Original_PRCAT System.String, @Original_PRTOBAT System.String, @Original_PRSENT System.Boolean, @Original_PRCUST1 System.String, @Original_PRCUST2 System.DateTime, @Original_PRCUST3 System.Boolean, @Original_PRCUST4 System.Double, @Original_PRSTMP System.String, @Original_PRDSTMP System.DateTime, @Original_PRTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_PAYROLL_TIME WHERE PRID=@Original_PRID and PRFRID=@Original_PRFRID and PREMPID=@Original_PREMPID and PRTDATE=@Original_PRTDATE and PRTPID=@Original_PRTPID and PRUNITS=@Original_PRUNITS and PREXTRA=@Original_PREXTRA and PRCC=@Original_PRCC and PRCAT=@Original_PRCAT and PRTOBAT=@Original_PRTOBAT and PRSENT=@Original_PRSENT and PRCUST1=@Original_PRCUST1 and PRCUST2=@Original_PRCUST2 and PRCUST3=@Original_PRCUST3 and PRCUST4=@Original_PRCUST4 and PRSTMP=@Original_PRSTMP and PRDSTMP=@Original_PRDSTMP and PRTSTMP=@Original_PRTSTMP")]
		public static void spAllFieldReportsPayrollTime_DELETE( double __paramOriginal_PRID,  double __paramOriginal_PRFRID,  string __paramOriginal_PREMPID,  object __paramOriginal_PRTDATE,  string __paramOriginal_PRTPID,  double __paramOriginal_PRUNITS,  string __paramOriginal_PREXTRA,  string __paramOriginal_PRCC,  string __paramOriginal_PRCAT,  string __paramOriginal_PRTOBAT,  bool __paramOriginal_PRSENT,  string __paramOriginal_PRCUST1,  object __paramOriginal_PRCUST2,  bool __paramOriginal_PRCUST3,  double __paramOriginal_PRCUST4,  string __paramOriginal_PRSTMP,  object __paramOriginal_PRDSTMP,  object __paramOriginal_PRTSTMP, IDataBridge  dbconnection, out int recordsaffected)
		{
			// check sql connection and transaction
			if (dbconnection == null)
			{
				// This throws before any delete is attempted, and recordsaffected is never
				// assigned on this path.
				throw new StoredProcedureException("Bad Connection");
			}
			
			// convert parameters to hashtable
			Hashtable origParamToValueHT = new Hashtable();
			// Only the original values are sent, and no name-to-value table, because a delete
			// writes no columns. Each key here must match a placeholder in the filter text below.
			origParamToValueHT.Add("__paramOriginal_PRID", __paramOriginal_PRID);
			origParamToValueHT.Add("__paramOriginal_PRFRID", __paramOriginal_PRFRID);
			origParamToValueHT.Add("__paramOriginal_PREMPID", __paramOriginal_PREMPID);
			origParamToValueHT.Add("__paramOriginal_PRTDATE", __paramOriginal_PRTDATE);
			origParamToValueHT.Add("__paramOriginal_PRTPID", __paramOriginal_PRTPID);
			origParamToValueHT.Add("__paramOriginal_PRUNITS", __paramOriginal_PRUNITS);
			origParamToValueHT.Add("__paramOriginal_PREXTRA", __paramOriginal_PREXTRA);
			origParamToValueHT.Add("__paramOriginal_PRCC", __paramOriginal_PRCC);
			origParamToValueHT.Add("__paramOriginal_PRCAT", __paramOriginal_PRCAT);
			origParamToValueHT.Add("__paramOriginal_PRTOBAT", __paramOriginal_PRTOBAT);
			origParamToValueHT.Add("__paramOriginal_PRSENT", __paramOriginal_PRSENT);
			origParamToValueHT.Add("__paramOriginal_PRCUST1", __paramOriginal_PRCUST1);
			origParamToValueHT.Add("__paramOriginal_PRCUST2", __paramOriginal_PRCUST2);
			origParamToValueHT.Add("__paramOriginal_PRCUST3", __paramOriginal_PRCUST3);
			origParamToValueHT.Add("__paramOriginal_PRCUST4", __paramOriginal_PRCUST4);
			origParamToValueHT.Add("__paramOriginal_PRSTMP", __paramOriginal_PRSTMP);
			origParamToValueHT.Add("__paramOriginal_PRDSTMP", __paramOriginal_PRDSTMP);
			origParamToValueHT.Add("__paramOriginal_PRTSTMP", __paramOriginal_PRTSTMP);
			
			// pass the nameToValue hashtable and name to param hashtable to the
			// QueryByHashtable method
			recordsaffected = 0;
			// The filter names every column, so a row is deleted only when all eighteen fields
			// equal the values the caller read earlier. If any field has changed since then,
			// nothing matches and recordsaffected stays 0. PRRWID, notes and links are not
			// compared. When a date is passed as null or DBNull, the outcome of the equality test
			// depends on how the bridge handles null, and this code does not show that.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_PAYROLL_TIME", " PRID = __paramOriginal_PRID   AND   PRFRID = __paramOriginal_PRFRID   AND   PREMPID = __paramOriginal_PREMPID   AND   PRTDATE = __paramOriginal_PRTDATE   AND   PRTPID = __paramOriginal_PRTPID   AND   PRUNITS = __paramOriginal_PRUNITS   AND   PREXTRA = __paramOriginal_PREXTRA   AND   PRCC = __paramOriginal_PRCC   AND   PRCAT = __paramOriginal_PRCAT   AND   PRTOBAT = __paramOriginal_PRTOBAT   AND   PRSENT = __paramOriginal_PRSENT   AND   PRCUST1 = __paramOriginal_PRCUST1   AND   PRCUST2 = __paramOriginal_PRCUST2   AND   PRCUST3 = __paramOriginal_PRCUST3   AND   PRCUST4 = __paramOriginal_PRCUST4   AND   PRSTMP = __paramOriginal_PRSTMP   AND   PRDSTMP = __paramOriginal_PRDSTMP   AND   PRTSTMP = __paramOriginal_PRTSTMP ", origParamToValueHT, (Hashtable)null, QueryType.Delete, out recordsaffected);
			return;
		}
	}
}
