/*
 * Carries out four fixed operations on the PJF_FIELDREPORTS_PAYROLL_TIME table (update, insert,
 * delete and a schema scan) through an IDataBridge that the caller supplies. Each method first
 * rejects a null bridge. It then packs its arguments into Hashtables, keyed either by column name
 * or by "__param" placeholder name, and passes them to ExecuteNonQuery or ExecuteScan. The
 * attributes above each method hold the statement text, the table name and the parameter bindings
 * as metadata, and none of the method bodies read them. The methods share no state, so they can be
 * called in any order, and each reports its own row count through an out parameter.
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
		/// Writes new values to every column except PRRWID, including the PRID and PRFRID columns.
		/// The target row is found by matching all eighteen original values. In the call attribute
		/// each column is bound twice, once from the Default row version and once from the Original
		/// one. This gives optimistic matching: if a caller read PRUNITS as 8 and another writer
		/// has since stored 10, the filter term PRUNITS = __paramOriginal_PRUNITS compares against
		/// 8 and the row is not matched.
		/// </summary>
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_PAYROLL_TIME")]
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportPayrollTime_UPDATE [!Double:PRID:Default:@PRID], [!Double:PRID:Original:@Original_PRID], [!Double:PRFRID:Default:@PRFRID], [!Double:PRFRID:Original:@Original_PRFRID], [!String:PREMPID:Default:@PREMPID], [!String:PREMPID:Original:@Original_PREMPID], [!DateTime:PRTDATE:Default:@PRTDATE], [!DateTime:PRTDATE:Original:@Original_PRTDATE], [!String:PRTPID:Default:@PRTPID], [!String:PRTPID:Original:@Original_PRTPID], [!Double:PRUNITS:Default:@PRUNITS], [!Double:PRUNITS:Original:@Original_PRUNITS], [!String:PREXTRA:Default:@PREXTRA], [!String:PREXTRA:Original:@Original_PREXTRA], [!String:PRCC:Default:@PRCC], [!String:PRCC:Original:@Original_PRCC], [!String:PRCAT:Default:@PRCAT], [!String:PRCAT:Original:@Original_PRCAT], [!String:PRTOBAT:Default:@PRTOBAT], [!String:PRTOBAT:Original:@Original_PRTOBAT], [!Boolean:PRSENT:Default:@PRSENT], [!Boolean:PRSENT:Original:@Original_PRSENT], [!String:PRCUST1:Default:@PRCUST1], [!String:PRCUST1:Original:@Original_PRCUST1], [!DateTime:PRCUST2:Default:@PRCUST2], [!DateTime:PRCUST2:Original:@Original_PRCUST2], [!Boolean:PRCUST3:Default:@PRCUST3], [!Boolean:PRCUST3:Original:@Original_PRCUST3], [!Double:PRCUST4:Default:@PRCUST4], [!Double:PRCUST4:Original:@Original_PRCUST4], [!String:PRSTMP:Default:@PRSTMP], [!String:PRSTMP:Original:@Original_PRSTMP], [!DateTime:PRDSTMP:Default:@PRDSTMP], [!DateTime:PRDSTMP:Original:@Original_PRDSTMP], [!DateTime:PRTSTMP:Default:@PRTSTMP], [!DateTime:PRTSTMP:Original:@Original_PRTSTMP]")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"})]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportPayrollTime_UPDATE ( @PRID System.Double, @Original_PRID System.Double, @PRFRID System.Double, @Original_PRFRID System.Double, @PREMPID System.String, @Original_PREMPID System.String, @PRTDATE System.DateTime, @Original_PRTDATE System.DateTime, @PRTPID System.String, @Original_PRTPID System.String, @PRUNITS System.Double, @Original_PRUNITS System.Double, @PREXTRA System.String, @Original_PREXTRA System.String, @PRCC System.String, @Original_PRCC System.String, @PRCAT System.String, @Original_PRCAT System.String, @PRTOBAT System.String, @Original_PRTOBAT System.String, @PRSENT System.Boolean, @Original_PRSENT System.Boolean, @PRCUST1 System.String, @Original_PRCUST1 System.String, @PRCUST2 System.DateTime, @Original_PRCUST2 System.DateTime, @PRCUST3 System.Boolean, @Original_PRCUST3 System.Boolean, @PRCUST4 System.Double, @Original_PRCUST4 System.Double, @PRSTMP System.String, @Original_PRSTMP System.String, @PRDSTMP System.DateTime, @Original_PRDSTMP System.DateTime, @PRTSTMP System.DateTime, @Original_PRTSTMP System.DateTime) AS UPDATE PJF_FIELDREPORTS_PAYROLL_TIME SET PRID=@PRID, PRFRID=@PRFRID, PREMPID=@PREMPID, PRTDATE=@PRTDATE, PRTPID=@PRTPID, PRUNITS=@PRUNITS, PREXTRA=@PREXTRA, PRCC=@PRCC, PRCAT=@PRCAT, PRTOBAT=@PRTOBAT, PRSENT=@PRSENT, PRCUST1=@PRCUST1, PRCUST2=@PRCUST2, PRCUST3=@PRCUST3, PRCUST4=@PRCUST4, PRSTMP=@PRSTMP, PRDSTMP=@PRDSTMP, PRTSTMP=@PRTSTMP WHERE PRID=@Original_PRID and PRFRID=@Original_PRFRID and PREMPID=@Original_PREMPID and PRTDATE=@Original_PRTDATE and PRTPID=@Original_PRTPID and PRUNITS=@Original_PRUNITS and PREXTRA=@Original_PREXTRA and PRCC=@Original_PRCC and PRCAT=@Original_PRCAT and PRTOBAT=@Original_PRTOBAT and PRSENT=@Original_PRSENT and PRCUST1=@Original_PRCUST1 and PRCUST2=@Original_PRCUST2 and PRCUST3=@Original_PRCUST3 and PRCUST4=@Original_PRCUST4 and PRSTMP=@Original_PRSTMP and PRDSTMP=@Original_PRDSTMP and PRTSTMP=@Original_PRTSTMP")]
		public static System.Data.DataTable spPJFieldReportPayrollTime_UPDATE(double __paramPRID, double __paramOriginal_PRID, double __paramPRFRID, double __paramOriginal_PRFRID, string __paramPREMPID, string __paramOriginal_PREMPID, object __paramPRTDATE, object __paramOriginal_PRTDATE, string __paramPRTPID, string __paramOriginal_PRTPID, double __paramPRUNITS, double __paramOriginal_PRUNITS, string __paramPREXTRA, string __paramOriginal_PREXTRA, string __paramPRCC, string __paramOriginal_PRCC, string __paramPRCAT, string __paramOriginal_PRCAT, string __paramPRTOBAT, string __paramOriginal_PRTOBAT, bool __paramPRSENT, bool __paramOriginal_PRSENT, string __paramPRCUST1, string __paramOriginal_PRCUST1, object __paramPRCUST2, object __paramOriginal_PRCUST2, bool __paramPRCUST3, bool __paramOriginal_PRCUST3, double __paramPRCUST4, double __paramOriginal_PRCUST4, string __paramPRSTMP, string __paramOriginal_PRSTMP, object __paramPRDSTMP, object __paramOriginal_PRDSTMP, object __paramPRTSTMP, object __paramOriginal_PRTSTMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			// A null bridge throws StoredProcedureException before the out count is assigned, so
			// the caller gets an exception and no count.
			if(dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// Zeroed first; the bridge call below then sets the final value through its own out
			// parameter.
			recordsaffected = 0;

			// Keyed by bare column name and holding only the new values, one entry per column
			// being written. Hashtable.Add throws on a repeated key, so each column may appear
			// once.
			Hashtable __queryallparams = new Hashtable();
			__queryallparams.Add("PRID",__paramPRID);
			__queryallparams.Add("PRFRID",__paramPRFRID);
			__queryallparams.Add("PREMPID",__paramPREMPID);
			// Date arguments are typed as object so that null or DBNull can pass through
			// unchanged. Any other value goes through Convert.ToDateTime. A string in a parseable
			// date format becomes a DateTime, while a boxed int throws InvalidCastException before
			// the bridge is reached. PRCUST2, PRDSTMP and PRTSTMP follow the same rule.
			__queryallparams.Add("PRTDATE",(__paramPRTDATE == null || __paramPRTDATE is DBNull) ? __paramPRTDATE : Convert.ToDateTime(__paramPRTDATE));
			__queryallparams.Add("PRTPID",__paramPRTPID);
			__queryallparams.Add("PRUNITS",__paramPRUNITS);
			__queryallparams.Add("PREXTRA",__paramPREXTRA);
			__queryallparams.Add("PRCC",__paramPRCC);
			__queryallparams.Add("PRCAT",__paramPRCAT);
			__queryallparams.Add("PRTOBAT",__paramPRTOBAT);
			// Bool and double arguments are boxed as they are. Only the date columns get a
			// conversion step.
			__queryallparams.Add("PRSENT",__paramPRSENT);
			__queryallparams.Add("PRCUST1",__paramPRCUST1);
			__queryallparams.Add("PRCUST2",(__paramPRCUST2 == null || __paramPRCUST2 is DBNull) ? __paramPRCUST2 : Convert.ToDateTime(__paramPRCUST2));
			__queryallparams.Add("PRCUST3",__paramPRCUST3);
			__queryallparams.Add("PRCUST4",__paramPRCUST4);
			__queryallparams.Add("PRSTMP",__paramPRSTMP);
			__queryallparams.Add("PRDSTMP",(__paramPRDSTMP == null || __paramPRDSTMP is DBNull) ? __paramPRDSTMP : Convert.ToDateTime(__paramPRDSTMP));
			__queryallparams.Add("PRTSTMP",(__paramPRTSTMP == null || __paramPRTSTMP is DBNull) ? __paramPRTSTMP : Convert.ToDateTime(__paramPRTSTMP));

			// Keyed by the "__param" names that appear literally in the filter text passed below,
			// so each key must match its placeholder spelling exactly. The date entries here are
			// the raw objects, not the converted ones, and the Original_ values are never passed
			// through Convert.ToDateTime.
			Hashtable __queryreplaceparams = new Hashtable();
			__queryreplaceparams.Add("__paramPRID",__paramPRID);
			__queryreplaceparams.Add("__paramOriginal_PRID",__paramOriginal_PRID);
			__queryreplaceparams.Add("__paramPRFRID",__paramPRFRID);
			__queryreplaceparams.Add("__paramOriginal_PRFRID",__paramOriginal_PRFRID);
			__queryreplaceparams.Add("__paramPREMPID",__paramPREMPID);
			__queryreplaceparams.Add("__paramOriginal_PREMPID",__paramOriginal_PREMPID);
			__queryreplaceparams.Add("__paramPRTDATE",__paramPRTDATE);
			__queryreplaceparams.Add("__paramOriginal_PRTDATE",__paramOriginal_PRTDATE);
			__queryreplaceparams.Add("__paramPRTPID",__paramPRTPID);
			__queryreplaceparams.Add("__paramOriginal_PRTPID",__paramOriginal_PRTPID);
			__queryreplaceparams.Add("__paramPRUNITS",__paramPRUNITS);
			__queryreplaceparams.Add("__paramOriginal_PRUNITS",__paramOriginal_PRUNITS);
			__queryreplaceparams.Add("__paramPREXTRA",__paramPREXTRA);
			__queryreplaceparams.Add("__paramOriginal_PREXTRA",__paramOriginal_PREXTRA);
			__queryreplaceparams.Add("__paramPRCC",__paramPRCC);
			__queryreplaceparams.Add("__paramOriginal_PRCC",__paramOriginal_PRCC);
			__queryreplaceparams.Add("__paramPRCAT",__paramPRCAT);
			__queryreplaceparams.Add("__paramOriginal_PRCAT",__paramOriginal_PRCAT);
			__queryreplaceparams.Add("__paramPRTOBAT",__paramPRTOBAT);
			__queryreplaceparams.Add("__paramOriginal_PRTOBAT",__paramOriginal_PRTOBAT);
			__queryreplaceparams.Add("__paramPRSENT",__paramPRSENT);
			__queryreplaceparams.Add("__paramOriginal_PRSENT",__paramOriginal_PRSENT);
			__queryreplaceparams.Add("__paramPRCUST1",__paramPRCUST1);
			__queryreplaceparams.Add("__paramOriginal_PRCUST1",__paramOriginal_PRCUST1);
			__queryreplaceparams.Add("__paramPRCUST2",__paramPRCUST2);
			__queryreplaceparams.Add("__paramOriginal_PRCUST2",__paramOriginal_PRCUST2);
			__queryreplaceparams.Add("__paramPRCUST3",__paramPRCUST3);
			__queryreplaceparams.Add("__paramOriginal_PRCUST3",__paramOriginal_PRCUST3);
			__queryreplaceparams.Add("__paramPRCUST4",__paramPRCUST4);
			__queryreplaceparams.Add("__paramOriginal_PRCUST4",__paramOriginal_PRCUST4);
			__queryreplaceparams.Add("__paramPRSTMP",__paramPRSTMP);
			__queryreplaceparams.Add("__paramOriginal_PRSTMP",__paramOriginal_PRSTMP);
			__queryreplaceparams.Add("__paramPRDSTMP",__paramPRDSTMP);
			__queryreplaceparams.Add("__paramOriginal_PRDSTMP",__paramOriginal_PRDSTMP);
			__queryreplaceparams.Add("__paramPRTSTMP",__paramPRTSTMP);
			__queryreplaceparams.Add("__paramOriginal_PRTSTMP",__paramOriginal_PRTSTMP);

			// Starts with no columns. Whether the bridge adds any decides the return value.
			DataTable __queryresults = new DataTable();

			// The filter names placeholders, not values, and every placeholder has a key of the
			// same name in __queryreplaceparams. To add or rename a column, change the filter
			// text, both Hashtables and the attributes together.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_PAYROLL_TIME"," PRID = __paramOriginal_PRID   AND   PRFRID = __paramOriginal_PRFRID   AND   PREMPID = __paramOriginal_PREMPID   AND   PRTDATE = __paramOriginal_PRTDATE   AND   PRTPID = __paramOriginal_PRTPID   AND   PRUNITS = __paramOriginal_PRUNITS   AND   PREXTRA = __paramOriginal_PREXTRA   AND   PRCC = __paramOriginal_PRCC   AND   PRCAT = __paramOriginal_PRCAT   AND   PRTOBAT = __paramOriginal_PRTOBAT   AND   PRSENT = __paramOriginal_PRSENT   AND   PRCUST1 = __paramOriginal_PRCUST1   AND   PRCUST2 = __paramOriginal_PRCUST2   AND   PRCUST3 = __paramOriginal_PRCUST3   AND   PRCUST4 = __paramOriginal_PRCUST4   AND   PRSTMP = __paramOriginal_PRSTMP   AND   PRDSTMP = __paramOriginal_PRDSTMP   AND   PRTSTMP = __paramOriginal_PRTSTMP ",__queryreplaceparams,__queryallparams,QueryType.Update,__queryresults,out recordsaffected);
			// A table that still has no columns, as it was created, makes the method return null.
			// Callers must test for null and take the outcome from recordsaffected.
			if(__queryresults.Columns.Count > 0)
			{
				return(__queryresults);
			}
			return(null);
		}

		/// <summary>
		/// Inserts one row with all nineteen columns. That includes PRRWID, which the update and
		/// delete neither write nor compare. There is no filter, so the filter argument is an empty
		/// string, and there are no Original_ values, so both tables carry only new values.
		/// </summary>
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_PAYROLL_TIME")]
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportPayrollTime_INSERT [!Double:PRID:Default:@PRID], [!Double:PRFRID:Default:@PRFRID], [!String:PREMPID:Default:@PREMPID], [!DateTime:PRTDATE:Default:@PRTDATE], [!String:PRTPID:Default:@PRTPID], [!Double:PRUNITS:Default:@PRUNITS], [!String:PREXTRA:Default:@PREXTRA], [!String:PRCC:Default:@PRCC], [!String:PRCAT:Default:@PRCAT], [!String:PRTOBAT:Default:@PRTOBAT], [!Boolean:PRSENT:Default:@PRSENT], [!String:PRCUST1:Default:@PRCUST1], [!DateTime:PRCUST2:Default:@PRCUST2], [!Boolean:PRCUST3:Default:@PRCUST3], [!Double:PRCUST4:Default:@PRCUST4], [!String:PRSTMP:Default:@PRSTMP], [!DateTime:PRDSTMP:Default:@PRDSTMP], [!DateTime:PRTSTMP:Default:@PRTSTMP], [!String:PRRWID:Default:@PRRWID]")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"})]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportPayrollTime_INSERT (@PRID System.Double, @PRFRID System.Double, @PREMPID System.String, @PRTDATE System.DateTime, @PRTPID System.String, @PRUNITS System.Double, @PREXTRA System.String, @PRCC System.String, @PRCAT System.String, @PRTOBAT System.String, @PRSENT System.Boolean, @PRCUST1 System.String, @PRCUST2 System.DateTime, @PRCUST3 System.Boolean, @PRCUST4 System.Double, @PRSTMP System.String, @PRDSTMP System.DateTime, @PRTSTMP System.DateTime, @PRRWID System.String) AS INSERT INTO PJF_FIELDREPORTS_PAYROLL_TIME (PRID, PRFRID, PREMPID, PRTDATE, PRTPID, PRUNITS, PREXTRA, PRCC, PRCAT, PRTOBAT, PRSENT, PRCUST1, PRCUST2, PRCUST3, PRCUST4, PRSTMP, PRDSTMP, PRTSTMP, PRRWID) VALUES(@PRID, @PRFRID, @PREMPID, @PRTDATE, @PRTPID, @PRUNITS, @PREXTRA, @PRCC, @PRCAT, @PRTOBAT, @PRSENT, @PRCUST1, @PRCUST2, @PRCUST3, @PRCUST4, @PRSTMP, @PRDSTMP, @PRTSTMP, @PRRWID)")]
		public static System.Data.DataTable spPJFieldReportPayrollTime_INSERT(double __paramPRID, double __paramPRFRID, string __paramPREMPID, object __paramPRTDATE, string __paramPRTPID, double __paramPRUNITS, string __paramPREXTRA, string __paramPRCC, string __paramPRCAT, string __paramPRTOBAT, bool __paramPRSENT, string __paramPRCUST1, object __paramPRCUST2, bool __paramPRCUST3, double __paramPRCUST4, string __paramPRSTMP, object __paramPRDSTMP, object __paramPRTSTMP, string __paramPRRWID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			// Same guard as the update: a null bridge throws before any count is assigned.
			if(dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			recordsaffected = 0;

			Hashtable __queryallparams = new Hashtable();
			__queryallparams.Add("PRID",__paramPRID);
			__queryallparams.Add("PRFRID",__paramPRFRID);
			__queryallparams.Add("PREMPID",__paramPREMPID);
			// Dates are converted for the column-keyed table only. The placeholder table further
			// down receives the unconverted objects.
			__queryallparams.Add("PRTDATE",(__paramPRTDATE == null || __paramPRTDATE is DBNull) ? __paramPRTDATE : Convert.ToDateTime(__paramPRTDATE));
			__queryallparams.Add("PRTPID",__paramPRTPID);
			__queryallparams.Add("PRUNITS",__paramPRUNITS);
			__queryallparams.Add("PREXTRA",__paramPREXTRA);
			__queryallparams.Add("PRCC",__paramPRCC);
			__queryallparams.Add("PRCAT",__paramPRCAT);
			__queryallparams.Add("PRTOBAT",__paramPRTOBAT);
			__queryallparams.Add("PRSENT",__paramPRSENT);
			__queryallparams.Add("PRCUST1",__paramPRCUST1);
			__queryallparams.Add("PRCUST2",(__paramPRCUST2 == null || __paramPRCUST2 is DBNull) ? __paramPRCUST2 : Convert.ToDateTime(__paramPRCUST2));
			__queryallparams.Add("PRCUST3",__paramPRCUST3);
			__queryallparams.Add("PRCUST4",__paramPRCUST4);
			__queryallparams.Add("PRSTMP",__paramPRSTMP);
			__queryallparams.Add("PRDSTMP",(__paramPRDSTMP == null || __paramPRDSTMP is DBNull) ? __paramPRDSTMP : Convert.ToDateTime(__paramPRDSTMP));
			__queryallparams.Add("PRTSTMP",(__paramPRTSTMP == null || __paramPRTSTMP is DBNull) ? __paramPRTSTMP : Convert.ToDateTime(__paramPRTSTMP));
			// PRRWID is set here and nowhere else in these methods, so only an insert can give it
			// a value.
			__queryallparams.Add("PRRWID",__paramPRRWID);

			// Filled even though the empty filter holds no placeholders, which keeps the same
			// two-table pair that the update passes.
			Hashtable __queryreplaceparams = new Hashtable();
			__queryreplaceparams.Add("__paramPRID",__paramPRID);
			__queryreplaceparams.Add("__paramPRFRID",__paramPRFRID);
			__queryreplaceparams.Add("__paramPREMPID",__paramPREMPID);
			__queryreplaceparams.Add("__paramPRTDATE",__paramPRTDATE);
			__queryreplaceparams.Add("__paramPRTPID",__paramPRTPID);
			__queryreplaceparams.Add("__paramPRUNITS",__paramPRUNITS);
			__queryreplaceparams.Add("__paramPREXTRA",__paramPREXTRA);
			__queryreplaceparams.Add("__paramPRCC",__paramPRCC);
			__queryreplaceparams.Add("__paramPRCAT",__paramPRCAT);
			__queryreplaceparams.Add("__paramPRTOBAT",__paramPRTOBAT);
			__queryreplaceparams.Add("__paramPRSENT",__paramPRSENT);
			__queryreplaceparams.Add("__paramPRCUST1",__paramPRCUST1);
			__queryreplaceparams.Add("__paramPRCUST2",__paramPRCUST2);
			__queryreplaceparams.Add("__paramPRCUST3",__paramPRCUST3);
			__queryreplaceparams.Add("__paramPRCUST4",__paramPRCUST4);
			__queryreplaceparams.Add("__paramPRSTMP",__paramPRSTMP);
			__queryreplaceparams.Add("__paramPRDSTMP",__paramPRDSTMP);
			__queryreplaceparams.Add("__paramPRTSTMP",__paramPRTSTMP);
			__queryreplaceparams.Add("__paramPRRWID",__paramPRRWID);

			DataTable __queryresults = new DataTable();

			// QueryType.Insert is used with an empty filter string. The result table and the
			// null-return rule work as they do in the update.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_PAYROLL_TIME","",__queryreplaceparams,__queryallparams,QueryType.Insert,__queryresults,out recordsaffected);
			if(__queryresults.Columns.Count > 0)
			{
				return(__queryresults);
			}
			return(null);
		}

		/// <summary>
		/// Deletes the row that matches all eighteen original values. PRRWID is not compared, so
		/// two rows that differ only in PRRWID both match. Unlike the other two writers, this
		/// method has no result table and returns nothing. Its date arguments go to the bridge
		/// without conversion.
		/// </summary>
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportPayrollTime_DELETE (@Original_PRID System.Double, @Original_PRFRID System.Double, @Original_PREMPID System.String, @Original_PRTDATE System.DateTime, @Original_PRTPID System.String, @Original_PRUNITS System.Double, @Original_PREXTRA System.String, @Original_PRCC System.String, @Original_PRCAT System.String, @Original_PRTOBAT System.String, @Original_PRSENT System.Boolean, @Original_PRCUST1 System.String, @Original_PRCUST2 System.DateTime, @Original_PRCUST3 System.Boolean, @Original_PRCUST4 System.Double, @Original_PRSTMP System.String, @Original_PRDSTMP System.DateTime, @Original_PRTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_PAYROLL_TIME WHERE PRID=@Original_PRID and PRFRID=@Original_PRFRID and PREMPID=@Original_PREMPID and PRTDATE=@Original_PRTDATE and PRTPID=@Original_PRTPID and PRUNITS=@Original_PRUNITS and PREXTRA=@Original_PREXTRA and PRCC=@Original_PRCC and PRCAT=@Original_PRCAT and PRTOBAT=@Original_PRTOBAT and PRSENT=@Original_PRSENT and PRCUST1=@Original_PRCUST1 and PRCUST2=@Original_PRCUST2 and PRCUST3=@Original_PRCUST3 and PRCUST4=@Original_PRCUST4 and PRSTMP=@Original_PRSTMP and PRDSTMP=@Original_PRDSTMP and PRTSTMP=@Original_PRTSTMP")]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_PAYROLL_TIME")]
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportPayrollTime_DELETE [!Double:PRID:Original:@Original_PRID], [!Double:PRFRID:Original:@Original_PRFRID], [!String:PREMPID:Original:@Original_PREMPID], [!DateTime:PRTDATE:Original:@Original_PRTDATE], [!String:PRTPID:Original:@Original_PRTPID], [!Double:PRUNITS:Original:@Original_PRUNITS], [!String:PREXTRA:Original:@Original_PREXTRA], [!String:PRCC:Original:@Original_PRCC], [!String:PRCAT:Original:@Original_PRCAT], [!String:PRTOBAT:Original:@Original_PRTOBAT], [!Boolean:PRSENT:Original:@Original_PRSENT], [!String:PRCUST1:Original:@Original_PRCUST1], [!DateTime:PRCUST2:Original:@Original_PRCUST2], [!Boolean:PRCUST3:Original:@Original_PRCUST3], [!Double:PRCUST4:Original:@Original_PRCUST4], [!String:PRSTMP:Original:@Original_PRSTMP], [!DateTime:PRDSTMP:Original:@Original_PRDSTMP], [!DateTime:PRTSTMP:Original:@Original_PRTSTMP]")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"})]
		public static void spPJFieldReportPayrollTime_DELETE(double __paramOriginal_PRID, double __paramOriginal_PRFRID, string __paramOriginal_PREMPID, object __paramOriginal_PRTDATE, string __paramOriginal_PRTPID, double __paramOriginal_PRUNITS, string __paramOriginal_PREXTRA, string __paramOriginal_PRCC, string __paramOriginal_PRCAT, string __paramOriginal_PRTOBAT, bool __paramOriginal_PRSENT, string __paramOriginal_PRCUST1, object __paramOriginal_PRCUST2, bool __paramOriginal_PRCUST3, double __paramOriginal_PRCUST4, string __paramOriginal_PRSTMP, object __paramOriginal_PRDSTMP, object __paramOriginal_PRTSTMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			// Null bridge check. Here it comes before recordsaffected is assigned further down, as
			// in the other methods.
			if(dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			// The placeholder-named keys go into the table passed third, the same position the
			// update fills with its placeholder table. The fourth argument is null because a
			// delete writes no new values.
			Hashtable __queryallparams = new Hashtable();
			__queryallparams.Add("__paramOriginal_PRID",__paramOriginal_PRID);
			__queryallparams.Add("__paramOriginal_PRFRID",__paramOriginal_PRFRID);
			__queryallparams.Add("__paramOriginal_PREMPID",__paramOriginal_PREMPID);
			// Unlike the column-keyed tables in the update and insert, this date is stored as
			// received: a string stays a string.
			__queryallparams.Add("__paramOriginal_PRTDATE",__paramOriginal_PRTDATE);
			__queryallparams.Add("__paramOriginal_PRTPID",__paramOriginal_PRTPID);
			__queryallparams.Add("__paramOriginal_PRUNITS",__paramOriginal_PRUNITS);
			__queryallparams.Add("__paramOriginal_PREXTRA",__paramOriginal_PREXTRA);
			__queryallparams.Add("__paramOriginal_PRCC",__paramOriginal_PRCC);
			__queryallparams.Add("__paramOriginal_PRCAT",__paramOriginal_PRCAT);
			__queryallparams.Add("__paramOriginal_PRTOBAT",__paramOriginal_PRTOBAT);
			__queryallparams.Add("__paramOriginal_PRSENT",__paramOriginal_PRSENT);
			__queryallparams.Add("__paramOriginal_PRCUST1",__paramOriginal_PRCUST1);
			__queryallparams.Add("__paramOriginal_PRCUST2",__paramOriginal_PRCUST2);
			__queryallparams.Add("__paramOriginal_PRCUST3",__paramOriginal_PRCUST3);
			__queryallparams.Add("__paramOriginal_PRCUST4",__paramOriginal_PRCUST4);
			__queryallparams.Add("__paramOriginal_PRSTMP",__paramOriginal_PRSTMP);
			__queryallparams.Add("__paramOriginal_PRDSTMP",__paramOriginal_PRDSTMP);
			__queryallparams.Add("__paramOriginal_PRTSTMP",__paramOriginal_PRTSTMP);

			// Assigned only after both tables are built. The only path that leaves it unassigned
			// is the throw for a null bridge.
			recordsaffected = 0;

			// This call passes no result table, so recordsaffected is the only outcome the caller
			// sees. The filter text is identical to the update's, and the two must stay in step if
			// columns change.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_PAYROLL_TIME"," PRID = __paramOriginal_PRID   AND   PRFRID = __paramOriginal_PRFRID   AND   PREMPID = __paramOriginal_PREMPID   AND   PRTDATE = __paramOriginal_PRTDATE   AND   PRTPID = __paramOriginal_PRTPID   AND   PRUNITS = __paramOriginal_PRUNITS   AND   PREXTRA = __paramOriginal_PREXTRA   AND   PRCC = __paramOriginal_PRCC   AND   PRCAT = __paramOriginal_PRCAT   AND   PRTOBAT = __paramOriginal_PRTOBAT   AND   PRSENT = __paramOriginal_PRSENT   AND   PRCUST1 = __paramOriginal_PRCUST1   AND   PRCUST2 = __paramOriginal_PRCUST2   AND   PRCUST3 = __paramOriginal_PRCUST3   AND   PRCUST4 = __paramOriginal_PRCUST4   AND   PRSTMP = __paramOriginal_PRSTMP   AND   PRDSTMP = __paramOriginal_PRDSTMP   AND   PRTSTMP = __paramOriginal_PRTSTMP ",__queryallparams,null,QueryType.Delete,out recordsaffected);
		}

		/// <summary>
		/// Returns the table's column layout as a DataSet. The same nineteen-column list appears in
		/// the alias, columns and query attributes and in the StringCollection below, and it has to
		/// be kept in the same order in all of them.
		/// </summary>
		[StoredProcedureAliasInformationAttribute(new string[] {"PRID","PRFRID","PREMPID","PRTDATE","PRTPID","PRUNITS","PREXTRA","PRCC","PRCAT","PRTOBAT","PRSENT","PRCUST1","PRCUST2","PRCUST3","PRCUST4","PRSTMP","PRDSTMP","PRTSTMP","PRRWID"}, new string[] {"PRID","PRFRID","PREMPID","PRTDATE","PRTPID","PRUNITS","PREXTRA","PRCC","PRCAT","PRTOBAT","PRSENT","PRCUST1","PRCUST2","PRCUST3","PRCUST4","PRSTMP","PRDSTMP","PRTSTMP","PRRWID"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"})]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_PAYROLL_TIME")]
		[StoredProcedureColumnsAttribute(new string[] {"PRID","PRFRID","PREMPID","PRTDATE","PRTPID","PRUNITS","PREXTRA","PRCC","PRCAT","PRTOBAT","PRSENT","PRCUST1","PRCUST2","PRCUST3","PRCUST4","PRSTMP","PRDSTMP","PRTSTMP","PRRWID"})]
		[StoredProcedureCallAttribute(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportPayrollTime_SCHEMA ")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportPayrollTime_SCHEMA () AS SELECT PRID, PRFRID, PREMPID, PRTDATE, PRTPID, PRUNITS, PREXTRA, PRCC, PRCAT, PRTOBAT, PRSENT, PRCUST1, PRCUST2, PRCUST3, PRCUST4, PRSTMP, PRDSTMP, PRTSTMP ,PRRWID FROM PJF_FIELDREPORTS_PAYROLL_TIME WHERE _RNF_=-1,-1")]
		public static System.Data.DataSet spPJFieldReportPayrollTime_SCHEMA(Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			// Rejects a null bridge before allocating anything.
			if(dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// The only table this DataSet ever holds is the one the scan returns, at index 0.
			DataSet __structure_results = new DataSet();

			// Lists the columns requested from ExecuteScan, in the same order as the attribute
			// lists. PRRWID is last.
			StringCollection __schemalistofcolumns = new StringCollection();
			__schemalistofcolumns.Add("PRID");
			__schemalistofcolumns.Add("PRFRID");
			__schemalistofcolumns.Add("PREMPID");
			__schemalistofcolumns.Add("PRTDATE");
			__schemalistofcolumns.Add("PRTPID");
			__schemalistofcolumns.Add("PRUNITS");
			__schemalistofcolumns.Add("PREXTRA");
			__schemalistofcolumns.Add("PRCC");
			__schemalistofcolumns.Add("PRCAT");
			__schemalistofcolumns.Add("PRTOBAT");
			__schemalistofcolumns.Add("PRSENT");
			__schemalistofcolumns.Add("PRCUST1");
			__schemalistofcolumns.Add("PRCUST2");
			__schemalistofcolumns.Add("PRCUST3");
			__schemalistofcolumns.Add("PRCUST4");
			__schemalistofcolumns.Add("PRSTMP");
			__schemalistofcolumns.Add("PRDSTMP");
			__schemalistofcolumns.Add("PRTSTMP");
			__schemalistofcolumns.Add("PRRWID");

			// All three Hashtables stay empty because the scan filter contains no placeholders.
			Hashtable __queryallparams = new Hashtable();
			Hashtable __queryreplaceparams = new Hashtable();
			Hashtable __unparsedparams = new Hashtable();
			// The out count starts at 0 and is replaced by the scanned row count further down.
			recordsaffected = 0;
			DataTable __schema = null;

			// The filter " _RNF_ = -1,-1 " is passed exactly as written, the same text that
			// appears in the query attribute. LockAction.None means no lock is requested, and the
			// final argument is an empty string.
			__schema = dbconnection.ExecuteScan("PJF_FIELDREPORTS_PAYROLL_TIME"," _RNF_ = -1,-1 ",__queryallparams,__queryreplaceparams,__schemalistofcolumns,__unparsedparams,LockAction.None,"");
			__structure_results.Tables.Add(__schema);

			if(!(__schema == null))
			{
				// Clears any sort expression on the default view of the first table, then reports
				// that table's row count as recordsaffected.
				__structure_results.Tables[0].DefaultView.Sort = "";
				recordsaffected = __structure_results.Tables[0].Rows.Count;
			}
			// Returned whether or not the scanned table has rows. For the row count, callers rely
			// on recordsaffected, not on the DataSet.
			return(__structure_results);
		}
	}
}
