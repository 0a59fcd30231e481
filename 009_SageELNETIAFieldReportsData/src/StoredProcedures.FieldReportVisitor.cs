/*
 * Wraps the PJF_FIELDREPORTS_VISITOR table in six static calls. An update, an insert and a delete
 * go through IDataBridge.ExecuteNonQuery, and three reads go through IDataBridge.ExecuteScan: a
 * column-layout read, a lookup by VSNAMES and a lookup by VSID. Each call first rejects a null
 * bridge with a StoredProcedureException. It then builds Hashtables of values keyed by column name
 * or by a __param-prefixed name and hands them to the bridge together with a where string that
 * uses those same names. The update and delete match a row on all twelve columns from VSID to
 * VSTSTMP against the values the caller read earlier, so a row changed in between is not touched.
 * No state is shared between calls; each needs only the bridge passed in.
 */
using System; 
using System.Data; 
using System.Collections; 
using Sage.Data.ELNETIA; 
using System.Collections.Specialized; 

// Begin Namespace  Sage.ELNETIA.FieldReportsData
namespace Sage.ELNETIA.FieldReportsData
{
	public partial class StoredProcedures 
	{
		/// <summary>
		/// Writes new values for eleven columns into the row found by the original values of all
		/// twelve compared columns. It returns a table shaped for VSID, VSCUST2, VSSTMP, VSDSTMP
		/// and VSTSTMP, the select-back columns named in the attribute query. VSID appears only as
		/// an original value, so the key itself is never changed, and VSRWID is neither set nor
		/// compared. Whatever count the bridge reports comes back through recordsaffected.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportVisitor_UPDATE [!Double:VSID:Original:@Original_VSID], [!Double:VSFRID:Default:@VSFRID], [!Double:VSFRID:Original:@Original_VSFRID], [!String:VSARTIM:Default:@VSARTIM], [!String:VSARTIM:Original:@Original_VSARTIM], [!String:VSDTTIM:Default:@VSDTTIM], [!String:VSDTTIM:Original:@Original_VSDTTIM], [!String:VSNAMES:Default:@VSNAMES], [!String:VSNAMES:Original:@Original_VSNAMES], [!String:VSCUST1:Default:@VSCUST1], [!String:VSCUST1:Original:@Original_VSCUST1], [!DateTime:VSCUST2:Default:@VSCUST2], [!DateTime:VSCUST2:Original:@Original_VSCUST2], [!Boolean:VSCUST3:Default:@VSCUST3], [!Boolean:VSCUST3:Original:@Original_VSCUST3], [!Double:VSCUST4:Default:@VSCUST4], [!Double:VSCUST4:Original:@Original_VSCUST4], [!String:VSSTMP:Default:@VSSTMP], [!String:VSSTMP:Original:@Original_VSSTMP], [!DateTime:VSDSTMP:Default:@VSDSTMP], [!DateTime:VSDSTMP:Original:@Original_VSDSTMP], [!DateTime:VSTSTMP:Default:@VSTSTMP], [!DateTime:VSTSTMP:Original:@Original_VSTSTMP]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportVisitor_UPDATE ( @Original_VSID System.Double, @VSFRID System.Double, @Original_VSFRID System.Double, @VSARTIM System.String, @Original_VSARTIM System.String, @VSDTTIM System.String, @Original_VSDTTIM System.String, @VSNAMES System.String, @Original_VSNAMES System.String, @VSCUST1 System.String, @Original_VSCUST1 System.String, @VSCUST2 System.DateTime, @Original_VSCUST2 System.DateTime, @VSCUST3 System.Boolean, @Original_VSCUST3 System.Boolean, @VSCUST4 System.Double, @Original_VSCUST4 System.Double, @VSSTMP System.String, @Original_VSSTMP System.String, @VSDSTMP System.DateTime, @Original_VSDSTMP System.DateTime, @VSTSTMP System.DateTime, @Original_VSTSTMP System.DateTime) AS UPDATE PJF_FIELDREPORTS_VISITOR SET VSFRID=@VSFRID, VSARTIM=@VSARTIM, VSDTTIM=@VSDTTIM, VSNAMES=@VSNAMES, VSCUST1=@VSCUST1, VSCUST2=@VSCUST2, VSCUST3=@VSCUST3, VSCUST4=@VSCUST4, VSSTMP=@VSSTMP, VSDSTMP=@VSDSTMP, VSTSTMP=@VSTSTMP WHERE VSID=@Original_VSID and VSFRID=@Original_VSFRID and VSARTIM=@Original_VSARTIM and VSDTTIM=@Original_VSDTTIM and VSNAMES=@Original_VSNAMES and VSCUST1=@Original_VSCUST1 and VSCUST2=@Original_VSCUST2 and VSCUST3=@Original_VSCUST3 and VSCUST4=@Original_VSCUST4 and VSSTMP=@Original_VSSTMP and VSDSTMP=@Original_VSDSTMP and VSTSTMP=@Original_VSTSTMP SELECT_BACK_COLUMNS = VSCUST2 as DateTime, VSSTMP as String, VSDSTMP as DateTime, VSTSTMP as DateTime BY VSID as Double")]
		[StoredProcedureAliasInformationAttribute(new System.String[] { }, new System.String[] { }, new System.String[] { "PJF_FIELDREPORTS_VISITOR" }, new System.String[] { "PJF_FIELDREPORTS_VISITOR" })]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_VISITOR")]
		public static DataTable spPJFieldReportVisitor_UPDATE(double __paramOriginal_VSID,double __paramVSFRID,double __paramOriginal_VSFRID,string __paramVSARTIM,string __paramOriginal_VSARTIM,string __paramVSDTTIM,string __paramOriginal_VSDTTIM,string __paramVSNAMES,string __paramOriginal_VSNAMES,string __paramVSCUST1,string __paramOriginal_VSCUST1,object __paramVSCUST2,object __paramOriginal_VSCUST2,bool __paramVSCUST3,bool __paramOriginal_VSCUST3,double __paramVSCUST4,double __paramOriginal_VSCUST4,string __paramVSSTMP,string __paramOriginal_VSSTMP,object __paramVSDSTMP,object __paramOriginal_VSDSTMP,object __paramVSTSTMP,object __paramOriginal_VSTSTMP, IDataBridge dbconnection, out int recordsaffected)
		{
			// The null check comes first so the caller gets a StoredProcedureException rather than
			// a NullReferenceException from the bridge call below.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// The count starts at zero; the bridge call below then writes its own value through
			// its out argument.
			recordsaffected = 0;
			// _params holds the new values keyed by plain column names, one entry per column in
			// the SET list of the attribute query; VSID is absent because the update does not
			// change it.
			System.Collections.Hashtable _params = new System.Collections.Hashtable(); 
			_params.Add("VSFRID", __paramVSFRID); 
			_params.Add("VSARTIM", __paramVSARTIM); 
			_params.Add("VSDTTIM", __paramVSDTTIM); 
			_params.Add("VSNAMES", __paramVSNAMES); 
			_params.Add("VSCUST1", __paramVSCUST1); 
			// Date arguments are typed object so a caller can pass null or DBNull for an empty
			// date, and those go through unchanged. Any other value, such as a boxed DateTime or a
			// date string, goes through Convert.ToDateTime. A value that cannot become a date
			// makes the call throw here, before the bridge is reached.
			_params.Add("VSCUST2", __paramVSCUST2 == null || __paramVSCUST2 is DBNull ? __paramVSCUST2 : Convert.ToDateTime(__paramVSCUST2)); 
			_params.Add("VSCUST3", __paramVSCUST3); 
			_params.Add("VSCUST4", __paramVSCUST4); 
			_params.Add("VSSTMP", __paramVSSTMP); 
			// The same null-or-DBNull pass-through as VSCUST2 applies to both stamp dates, VSDSTMP
			// here and VSTSTMP on the next line.
			_params.Add("VSDSTMP", __paramVSDSTMP == null || __paramVSDSTMP is DBNull ? __paramVSDSTMP : Convert.ToDateTime(__paramVSDSTMP)); 
			_params.Add("VSTSTMP", __paramVSTSTMP == null || __paramVSTSTMP is DBNull ? __paramVSTSTMP : Convert.ToDateTime(__paramVSTSTMP)); 

			// _paramWhere carries both the new and the original values under __param-prefixed
			// keys, but the where string below names only the __paramOriginal_ keys. The row is
			// therefore located purely by what the caller read earlier. Unlike in _params, the
			// date values here are stored as given, without Convert.ToDateTime.
			Hashtable _paramWhere = new System.Collections.Hashtable();
			_paramWhere.Add("__paramOriginal_VSID", __paramOriginal_VSID); 
			_paramWhere.Add("__paramVSFRID", __paramVSFRID); 
			_paramWhere.Add("__paramOriginal_VSFRID", __paramOriginal_VSFRID); 
			_paramWhere.Add("__paramVSARTIM", __paramVSARTIM); 
			_paramWhere.Add("__paramOriginal_VSARTIM", __paramOriginal_VSARTIM); 
			_paramWhere.Add("__paramVSDTTIM", __paramVSDTTIM); 
			_paramWhere.Add("__paramOriginal_VSDTTIM", __paramOriginal_VSDTTIM); 
			_paramWhere.Add("__paramVSNAMES", __paramVSNAMES); 
			_paramWhere.Add("__paramOriginal_VSNAMES", __paramOriginal_VSNAMES); 
			_paramWhere.Add("__paramVSCUST1", __paramVSCUST1); 
			_paramWhere.Add("__paramOriginal_VSCUST1", __paramOriginal_VSCUST1); 
			_paramWhere.Add("__paramVSCUST2", __paramVSCUST2); 
			_paramWhere.Add("__paramOriginal_VSCUST2", __paramOriginal_VSCUST2); 
			_paramWhere.Add("__paramVSCUST3", __paramVSCUST3); 
			_paramWhere.Add("__paramOriginal_VSCUST3", __paramOriginal_VSCUST3); 
			_paramWhere.Add("__paramVSCUST4", __paramVSCUST4); 
			_paramWhere.Add("__paramOriginal_VSCUST4", __paramOriginal_VSCUST4); 
			_paramWhere.Add("__paramVSSTMP", __paramVSSTMP); 
			_paramWhere.Add("__paramOriginal_VSSTMP", __paramOriginal_VSSTMP); 
			_paramWhere.Add("__paramVSDSTMP", __paramVSDSTMP); 
			_paramWhere.Add("__paramOriginal_VSDSTMP", __paramOriginal_VSDSTMP); 
			_paramWhere.Add("__paramVSTSTMP", __paramVSTSTMP); 
			_paramWhere.Add("__paramOriginal_VSTSTMP", __paramOriginal_VSTSTMP); 

			// _ret is pre-shaped with the five select-back columns from the attribute query and
			// passed to the bridge with the update; the method hands this same table back as its
			// result.
			System.Data.DataTable _ret = new System.Data.DataTable(); 
			_ret.Columns.Add("VSID", System.Type.GetType("System.Double"));
			_ret.Columns.Add("VSCUST2", System.Type.GetType("System.DateTime"));
			_ret.Columns.Add("VSSTMP", System.Type.GetType("System.String"));
			_ret.Columns.Add("VSDSTMP", System.Type.GetType("System.DateTime"));
			_ret.Columns.Add("VSTSTMP", System.Type.GetType("System.DateTime"));

			// Every column from VSID to VSTSTMP must equal its original value. For example, if
			// another writer changed VSNAMES after the caller read the row, the VSNAMES term no
			// longer matches, no row is found and nothing is written. Each term is padded with
			// spaces and joined by AND.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_VISITOR", 
				" VSID = __paramOriginal_VSID " +
				"  AND  " + 
				" VSFRID = __paramOriginal_VSFRID " +
				"  AND  " + 
				" VSARTIM = __paramOriginal_VSARTIM " +
				"  AND  " + 
				" VSDTTIM = __paramOriginal_VSDTTIM " +
				"  AND  " + 
				" VSNAMES = __paramOriginal_VSNAMES " +
				"  AND  " + 
				" VSCUST1 = __paramOriginal_VSCUST1 " +
				"  AND  " + 
				" VSCUST2 = __paramOriginal_VSCUST2 " +
				"  AND  " + 
				" VSCUST3 = __paramOriginal_VSCUST3 " +
				"  AND  " + 
				" VSCUST4 = __paramOriginal_VSCUST4 " +
				"  AND  " + 
				" VSSTMP = __paramOriginal_VSSTMP " +
				"  AND  " + 
				" VSDSTMP = __paramOriginal_VSDSTMP " +
				"  AND  " + 
				" VSTSTMP = __paramOriginal_VSTSTMP " +
				"", 
				_paramWhere, _params, 
				QueryType.Update, _ret, out recordsaffected);
			// The five columns were added above, so the table is returned unless it has no columns
			// by this point, in which case the caller gets null.
			if (_ret.Columns.Count > 0)
			{
				return _ret;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// Adds one row holding all thirteen columns, VSRWID included, and returns a table shaped
		/// for the same five select-back columns as the update. Unlike the update, there is no
		/// original-value matching: the where string is empty and QueryType.Insert is passed
		/// instead of QueryType.Update.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportVisitor_INSERT [!Double:VSID:Default:@VSID], [!Double:VSFRID:Default:@VSFRID], [!String:VSARTIM:Default:@VSARTIM], [!String:VSDTTIM:Default:@VSDTTIM], [!String:VSNAMES:Default:@VSNAMES], [!String:VSCUST1:Default:@VSCUST1], [!DateTime:VSCUST2:Default:@VSCUST2], [!Boolean:VSCUST3:Default:@VSCUST3], [!Double:VSCUST4:Default:@VSCUST4], [!String:VSSTMP:Default:@VSSTMP], [!DateTime:VSDSTMP:Default:@VSDSTMP], [!DateTime:VSTSTMP:Default:@VSTSTMP], [!String:VSRWID:Default:@VSRWID]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportVisitor_INSERT (@VSID System.Double, @VSFRID System.Double, @VSARTIM System.String, @VSDTTIM System.String, @VSNAMES System.String, @VSCUST1 System.String, @VSCUST2 System.DateTime, @VSCUST3 System.Boolean, @VSCUST4 System.Double, @VSSTMP System.String, @VSDSTMP System.DateTime, @VSTSTMP System.DateTime, @VSRWID System.String) AS INSERT INTO PJF_FIELDREPORTS_VISITOR (VSID, VSFRID, VSARTIM, VSDTTIM, VSNAMES, VSCUST1, VSCUST2, VSCUST3, VSCUST4, VSSTMP, VSDSTMP, VSTSTMP, VSRWID) VALUES(@VSID, @VSFRID, @VSARTIM, @VSDTTIM, @VSNAMES, @VSCUST1, @VSCUST2, @VSCUST3, @VSCUST4, @VSSTMP, @VSDSTMP, @VSTSTMP, @VSRWID) SELECT_BACK_COLUMNS = VSCUST2 as DateTime, VSSTMP as String, VSDSTMP as DateTime, VSTSTMP as DateTime BY VSID as Double")]
		[StoredProcedureAliasInformationAttribute(new System.String[] { }, new System.String[] { }, new System.String[] { "PJF_FIELDREPORTS_VISITOR" }, new System.String[] { "PJF_FIELDREPORTS_VISITOR" })]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_VISITOR")]
		public static DataTable spPJFieldReportVisitor_INSERT(double __paramVSID,double __paramVSFRID,string __paramVSARTIM,string __paramVSDTTIM,string __paramVSNAMES,string __paramVSCUST1,object __paramVSCUST2,bool __paramVSCUST3,double __paramVSCUST4,string __paramVSSTMP,object __paramVSDSTMP,object __paramVSTSTMP,string __paramVSRWID, IDataBridge dbconnection, out int recordsaffected)
		{
			// This is the same guard as in the update: a null bridge yields a
			// StoredProcedureException instead of a NullReferenceException at the bridge call.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			recordsaffected = 0;
			// Unlike the update, VSID goes into _params here because the insert supplies the key
			// value itself; VSRWID is written as well.
			System.Collections.Hashtable _params = new System.Collections.Hashtable(); 
			_params.Add("VSID", __paramVSID); 
			_params.Add("VSFRID", __paramVSFRID); 
			_params.Add("VSARTIM", __paramVSARTIM); 
			_params.Add("VSDTTIM", __paramVSDTTIM); 
			_params.Add("VSNAMES", __paramVSNAMES); 
			_params.Add("VSCUST1", __paramVSCUST1); 
			// Null or DBNull dates pass through unchanged. Other values are converted with
			// Convert.ToDateTime and throw here if they cannot be, before anything reaches the
			// bridge. The same rule holds for VSDSTMP and VSTSTMP below.
			_params.Add("VSCUST2", __paramVSCUST2 == null || __paramVSCUST2 is DBNull ? __paramVSCUST2 : Convert.ToDateTime(__paramVSCUST2)); 
			_params.Add("VSCUST3", __paramVSCUST3); 
			_params.Add("VSCUST4", __paramVSCUST4); 
			_params.Add("VSSTMP", __paramVSSTMP); 
			_params.Add("VSDSTMP", __paramVSDSTMP == null || __paramVSDSTMP is DBNull ? __paramVSDSTMP : Convert.ToDateTime(__paramVSDSTMP)); 
			_params.Add("VSTSTMP", __paramVSTSTMP == null || __paramVSTSTMP is DBNull ? __paramVSTSTMP : Convert.ToDateTime(__paramVSTSTMP)); 
			_params.Add("VSRWID", __paramVSRWID); 

			// _paramWhere repeats all thirteen values under __param-prefixed keys, with the dates
			// as given rather than converted; the insert's where string is empty, so none of these
			// keys is named in it.
			Hashtable _paramWhere = new System.Collections.Hashtable();
			_paramWhere.Add("__paramVSID", __paramVSID); 
			_paramWhere.Add("__paramVSFRID", __paramVSFRID); 
			_paramWhere.Add("__paramVSARTIM", __paramVSARTIM); 
			_paramWhere.Add("__paramVSDTTIM", __paramVSDTTIM); 
			_paramWhere.Add("__paramVSNAMES", __paramVSNAMES); 
			_paramWhere.Add("__paramVSCUST1", __paramVSCUST1); 
			_paramWhere.Add("__paramVSCUST2", __paramVSCUST2); 
			_paramWhere.Add("__paramVSCUST3", __paramVSCUST3); 
			_paramWhere.Add("__paramVSCUST4", __paramVSCUST4); 
			_paramWhere.Add("__paramVSSTMP", __paramVSSTMP); 
			_paramWhere.Add("__paramVSDSTMP", __paramVSDSTMP); 
			_paramWhere.Add("__paramVSTSTMP", __paramVSTSTMP); 
			_paramWhere.Add("__paramVSRWID", __paramVSRWID); 

			// These are the same five select-back columns as in the update, taken from the
			// SELECT_BACK_COLUMNS list of the attribute query.
			System.Data.DataTable _ret = new System.Data.DataTable(); 
			_ret.Columns.Add("VSID", System.Type.GetType("System.Double"));
			_ret.Columns.Add("VSCUST2", System.Type.GetType("System.DateTime"));
			_ret.Columns.Add("VSSTMP", System.Type.GetType("System.String"));
			_ret.Columns.Add("VSDSTMP", System.Type.GetType("System.DateTime"));
			_ret.Columns.Add("VSTSTMP", System.Type.GetType("System.DateTime"));

			// The empty where string, together with QueryType.Insert, marks this as an insert with
			// no existing row to locate; the bridge writes recordsaffected.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_VISITOR", 
				"", 
				_paramWhere, _params, 
				QueryType.Insert, _ret, out recordsaffected);
			// As in the update, null is returned only when the table has no columns.
			if (_ret.Columns.Count > 0)
			{
				return _ret;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// Removes the row whose twelve compared columns, VSID through VSTSTMP, all still equal the
		/// values the caller read. It returns nothing and reports the bridge's count through
		/// recordsaffected. Only original values are taken and there is no set list, so _params is
		/// passed as null and the ExecuteNonQuery overload without a return table is used.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportVisitor_DELETE [!Double:VSID:Original:@Original_VSID], [!Double:VSFRID:Original:@Original_VSFRID], [!String:VSARTIM:Original:@Original_VSARTIM], [!String:VSDTTIM:Original:@Original_VSDTTIM], [!String:VSNAMES:Original:@Original_VSNAMES], [!String:VSCUST1:Original:@Original_VSCUST1], [!DateTime:VSCUST2:Original:@Original_VSCUST2], [!Boolean:VSCUST3:Original:@Original_VSCUST3], [!Double:VSCUST4:Original:@Original_VSCUST4], [!String:VSSTMP:Original:@Original_VSSTMP], [!DateTime:VSDSTMP:Original:@Original_VSDSTMP], [!DateTime:VSTSTMP:Original:@Original_VSTSTMP]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportVisitor_DELETE (@Original_VSID System.Double, @Original_VSFRID System.Double, @Original_VSARTIM System.String, @Original_VSDTTIM System.String, @Original_VSNAMES System.String, @Original_VSCUST1 System.String, @Original_VSCUST2 System.DateTime, @Original_VSCUST3 System.Boolean, @Original_VSCUST4 System.Double, @Original_VSSTMP System.String, @Original_VSDSTMP System.DateTime, @Original_VSTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_VISITOR WHERE VSID=@Original_VSID and VSFRID=@Original_VSFRID and VSARTIM=@Original_VSARTIM and VSDTTIM=@Original_VSDTTIM and VSNAMES=@Original_VSNAMES and VSCUST1=@Original_VSCUST1 and VSCUST2=@Original_VSCUST2 and VSCUST3=@Original_VSCUST3 and VSCUST4=@Original_VSCUST4 and VSSTMP=@Original_VSSTMP and VSDSTMP=@Original_VSDSTMP and VSTSTMP=@Original_VSTSTMP")]
		[StoredProcedureAliasInformationAttribute(new System.String[] { }, new System.String[] { }, new System.String[] { "PJF_FIELDREPORTS_VISITOR" }, new System.String[] { "PJF_FIELDREPORTS_VISITOR" })]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_VISITOR")]
		public static void spPJFieldReportVisitor_DELETE(double __paramOriginal_VSID,double __paramOriginal_VSFRID,string __paramOriginal_VSARTIM,string __paramOriginal_VSDTTIM,string __paramOriginal_VSNAMES,string __paramOriginal_VSCUST1,object __paramOriginal_VSCUST2,bool __paramOriginal_VSCUST3,double __paramOriginal_VSCUST4,string __paramOriginal_VSSTMP,object __paramOriginal_VSDSTMP,object __paramOriginal_VSTSTMP, IDataBridge dbconnection, out int recordsaffected)
		{
			// As in the other calls, a null bridge is refused before any parameters are built.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			// Each original value is keyed under the exact __paramOriginal_ name that the where
			// string below refers to. The dates go in as given, with no DateTime conversion like
			// the one the update and insert apply to their _params.
			Hashtable _paramWhere = new System.Collections.Hashtable();
			_paramWhere.Add("__paramOriginal_VSID", __paramOriginal_VSID); 
			_paramWhere.Add("__paramOriginal_VSFRID", __paramOriginal_VSFRID); 
			_paramWhere.Add("__paramOriginal_VSARTIM", __paramOriginal_VSARTIM); 
			_paramWhere.Add("__paramOriginal_VSDTTIM", __paramOriginal_VSDTTIM); 
			_paramWhere.Add("__paramOriginal_VSNAMES", __paramOriginal_VSNAMES); 
			_paramWhere.Add("__paramOriginal_VSCUST1", __paramOriginal_VSCUST1); 
			_paramWhere.Add("__paramOriginal_VSCUST2", __paramOriginal_VSCUST2); 
			_paramWhere.Add("__paramOriginal_VSCUST3", __paramOriginal_VSCUST3); 
			_paramWhere.Add("__paramOriginal_VSCUST4", __paramOriginal_VSCUST4); 
			_paramWhere.Add("__paramOriginal_VSSTMP", __paramOriginal_VSSTMP); 
			_paramWhere.Add("__paramOriginal_VSDSTMP", __paramOriginal_VSDSTMP); 
			_paramWhere.Add("__paramOriginal_VSTSTMP", __paramOriginal_VSTSTMP); 
			// recordsaffected starts at zero; the bridge call then writes its count through the
			// same out argument.
			recordsaffected = 0;
			// This is the same twelve-term match as the update. If any one column differs from the
			// value read earlier, for example VSCUST4 now holding 5 instead of the 4 the caller
			// saw, no row matches and nothing is deleted.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_VISITOR", 
				" VSID = __paramOriginal_VSID " +
				"  AND  " + 
				" VSFRID = __paramOriginal_VSFRID " +
				"  AND  " + 
				" VSARTIM = __paramOriginal_VSARTIM " +
				"  AND  " + 
				" VSDTTIM = __paramOriginal_VSDTTIM " +
				"  AND  " + 
				" VSNAMES = __paramOriginal_VSNAMES " +
				"  AND  " + 
				" VSCUST1 = __paramOriginal_VSCUST1 " +
				"  AND  " + 
				" VSCUST2 = __paramOriginal_VSCUST2 " +
				"  AND  " + 
				" VSCUST3 = __paramOriginal_VSCUST3 " +
				"  AND  " + 
				" VSCUST4 = __paramOriginal_VSCUST4 " +
				"  AND  " + 
				" VSSTMP = __paramOriginal_VSSTMP " +
				"  AND  " + 
				" VSDSTMP = __paramOriginal_VSDSTMP " +
				"  AND  " + 
				" VSTSTMP = __paramOriginal_VSTSTMP " +
				"", 
				_paramWhere, null, 
				QueryType.Delete, out recordsaffected);
		}
		/// <summary>
		/// Reads all thirteen columns of PJF_FIELDREPORTS_VISITOR, VSRWID included, using the _RNF_
		/// condition from the attribute query in place of a normal filter. The result comes back
		/// inside a new DataSet. No caller values are taken, so each Hashtable passed to the bridge
		/// is empty.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportVisitor_SCHEMA ")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportVisitor_SCHEMA ()  AS SELECT VSID,VSFRID,VSARTIM,VSDTTIM,VSNAMES,VSCUST1,VSCUST2,VSCUST3,VSCUST4,VSSTMP,VSDSTMP,VSTSTMP ,VSRWID FROM PJF_FIELDREPORTS_VISITOR WHERE _RNF_=-1,-1")]
		[StoredProcedureAliasInformationAttribute(new System.String[] { "VSID","VSFRID","VSARTIM","VSDTTIM","VSNAMES","VSCUST1","VSCUST2","VSCUST3","VSCUST4","VSSTMP","VSDSTMP","VSTSTMP","VSRWID" }, new System.String[] { "VSID","VSFRID","VSARTIM","VSDTTIM","VSNAMES","VSCUST1","VSCUST2","VSCUST3","VSCUST4","VSSTMP","VSDSTMP","VSTSTMP","VSRWID" }, new System.String[] { "PJF_FIELDREPORTS_VISITOR" }, new System.String[] { "PJF_FIELDREPORTS_VISITOR" })]
		[StoredProcedureColumnsAttribute(new System.String[] { "VSID","VSFRID","VSARTIM","VSDTTIM","VSNAMES","VSCUST1","VSCUST2","VSCUST3","VSCUST4","VSSTMP","VSDSTMP","VSTSTMP","VSRWID" })]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_VISITOR")]
		public static DataSet spPJFieldReportVisitor_SCHEMA(IDataBridge dbconnection, out int recordsaffected)
		{
			// The guard matches the other calls: a null bridge raises StoredProcedureException
			// before the scan is set up.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet _tables = new System.Data.DataSet();
			// _outputcolumns names the columns the scan is asked for and their order; its thirteen
			// names match the StoredProcedureColumnsAttribute list above, name for name.
			System.Collections.Specialized.StringCollection _outputcolumns = new System.Collections.Specialized.StringCollection();
			_outputcolumns.Add("VSID");
			_outputcolumns.Add("VSFRID");
			_outputcolumns.Add("VSARTIM");
			_outputcolumns.Add("VSDTTIM");
			_outputcolumns.Add("VSNAMES");
			_outputcolumns.Add("VSCUST1");
			_outputcolumns.Add("VSCUST2");
			_outputcolumns.Add("VSCUST3");
			_outputcolumns.Add("VSCUST4");
			_outputcolumns.Add("VSSTMP");
			_outputcolumns.Add("VSDSTMP");
			_outputcolumns.Add("VSTSTMP");
			_outputcolumns.Add("VSRWID");
			// All three Hashtables stay empty because the schema read takes no parameters and its
			// where string uses only literals.
			System.Collections.Hashtable _params = new System.Collections.Hashtable(); 
			System.Collections.Hashtable _paramWhere = new System.Collections.Hashtable(); 
			System.Collections.Hashtable _parambinaryWhere = new System.Collections.Hashtable(); 
			recordsaffected = 0;
			// The where string is the literal _RNF_ term from the attribute query, copied as is,
			// and the scan is requested with LockAction.None and an empty final argument.
			System.Data.DataTable _tableretval = null;
			_tableretval = dbconnection.ExecuteScan("PJF_FIELDREPORTS_VISITOR", 
				" _RNF_ = -1,-1 ", 
				_paramWhere, 
				_parambinaryWhere, 
				_outputcolumns, 
				_params, 
				LockAction.None, "");
			// The scanned table becomes the only table of the DataSet, so callers read it as
			// Tables[0].
			_tables.Tables.Add(_tableretval);
			// When a table came back, its default view gets an empty sort string, which removes
			// any ordering from that view, and recordsaffected becomes its row count. For example,
			// a scan returning 3 rows sets recordsaffected to 3. Without a table, recordsaffected
			// stays 0.
			if (_tableretval != null) {
				_tables.Tables[0].DefaultView.Sort = "";
				recordsaffected = _tables.Tables[0].Rows.Count;
			}
			return _tables;
		}
		/// <summary>
		/// Returns, in a new DataSet, the rows of PJF_FIELDREPORTS_VISITOR whose VSNAMES equals the
		/// given name, with twelve columns from VSID to VSTSTMP. Unlike the schema call, VSRWID is
		/// not read here.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportVisitorByVisitorNames [!String:Names:Default:@Names], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportVisitorByVisitorNames (@Names String, @WhereClause String) AS SELECT VSID,VSFRID,VSARTIM,VSDTTIM,VSNAMES,VSCUST1,VSCUST2,VSCUST3,VSCUST4,VSSTMP,VSDSTMP,VSTSTMP FROM PJF_FIELDREPORTS_VISITOR WHERE VSNAMES = @Names")]
		[StoredProcedureAliasInformationAttribute(new System.String[] { "VSID","VSFRID","VSARTIM","VSDTTIM","VSNAMES","VSCUST1","VSCUST2","VSCUST3","VSCUST4","VSSTMP","VSDSTMP","VSTSTMP" }, new System.String[] { "VSID","VSFRID","VSARTIM","VSDTTIM","VSNAMES","VSCUST1","VSCUST2","VSCUST3","VSCUST4","VSSTMP","VSDSTMP","VSTSTMP" }, new System.String[] { "PJF_FIELDREPORTS_VISITOR" }, new System.String[] { "PJF_FIELDREPORTS_VISITOR" })]
		[StoredProcedureColumnsAttribute(new System.String[] { "VSID","VSFRID","VSARTIM","VSDTTIM","VSNAMES","VSCUST1","VSCUST2","VSCUST3","VSCUST4","VSSTMP","VSDSTMP","VSTSTMP" })]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_VISITOR")]
		public static DataSet spPJFieldReportVisitorByVisitorNames(string __paramNames,string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// A null bridge is refused first, as in every other call in this class.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet _tables = new System.Data.DataSet();
			// These twelve output columns are the same list as in the attribute, and the order
			// here is the order in which the scan is asked to return them.
			System.Collections.Specialized.StringCollection _outputcolumns = new System.Collections.Specialized.StringCollection();
			_outputcolumns.Add("VSID");
			_outputcolumns.Add("VSFRID");
			_outputcolumns.Add("VSARTIM");
			_outputcolumns.Add("VSDTTIM");
			_outputcolumns.Add("VSNAMES");
			_outputcolumns.Add("VSCUST1");
			_outputcolumns.Add("VSCUST2");
			_outputcolumns.Add("VSCUST3");
			_outputcolumns.Add("VSCUST4");
			_outputcolumns.Add("VSSTMP");
			_outputcolumns.Add("VSDSTMP");
			_outputcolumns.Add("VSTSTMP");
			// The name is keyed as __paramNames, the token that the where string below compares
			// VSNAMES against.
			System.Collections.Hashtable _paramWhere = new System.Collections.Hashtable(); 
			_paramWhere.Add("__paramNames", __paramNames); 
			_paramWhere.Add("__paramWhereClause", __paramWhereClause); 
			System.Collections.Hashtable _params = new System.Collections.Hashtable(); 
			System.Collections.Hashtable _parambinaryWhere = new System.Collections.Hashtable(); 
			// recordsaffected stays zero unless a table comes back from the scan.
			recordsaffected = 0;
			System.Data.DataTable _tableretval = null;
			// This is an equality match on VSNAMES, run with LockAction.None and an empty final
			// argument, the same as the schema read.
			_tableretval = dbconnection.ExecuteScan("PJF_FIELDREPORTS_VISITOR", 
				" VSNAMES = __paramNames ", 
				_paramWhere, 
				_parambinaryWhere, 
				_outputcolumns, 
				_params, 
				LockAction.None, "");
			// As in the schema read, the result becomes the DataSet's first table, its default
			// view gets an empty sort and recordsaffected becomes its row count. A name shared by
			// 2 visitor rows therefore gives 2.
			_tables.Tables.Add(_tableretval);
			if (_tableretval != null) {
				_tables.Tables[0].DefaultView.Sort = "";
				recordsaffected = _tables.Tables[0].Rows.Count;
			}
			return _tables;
		}
		/// <summary>
		/// Returns, in a new DataSet, the rows whose VSID equals the given double, with the same
		/// twelve columns as the name lookup. The match is exact equality on a double, so an id
		/// passed as 12.0 finds a row stored as 12, while 12.5 finds only a row stored as 12.5.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportVisitorById [!Double:Id:Default:@Id], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportVisitorById (@Id Double, @WhereClause String) AS SELECT VSID,VSFRID,VSARTIM,VSDTTIM,VSNAMES,VSCUST1,VSCUST2,VSCUST3,VSCUST4,VSSTMP,VSDSTMP,VSTSTMP FROM PJF_FIELDREPORTS_VISITOR WHERE VSID = @Id")]
		[StoredProcedureAliasInformationAttribute(new System.String[] { "VSID","VSFRID","VSARTIM","VSDTTIM","VSNAMES","VSCUST1","VSCUST2","VSCUST3","VSCUST4","VSSTMP","VSDSTMP","VSTSTMP" }, new System.String[] { "VSID","VSFRID","VSARTIM","VSDTTIM","VSNAMES","VSCUST1","VSCUST2","VSCUST3","VSCUST4","VSSTMP","VSDSTMP","VSTSTMP" }, new System.String[] { "PJF_FIELDREPORTS_VISITOR" }, new System.String[] { "PJF_FIELDREPORTS_VISITOR" })]
		[StoredProcedureColumnsAttribute(new System.String[] { "VSID","VSFRID","VSARTIM","VSDTTIM","VSNAMES","VSCUST1","VSCUST2","VSCUST3","VSCUST4","VSSTMP","VSDSTMP","VSTSTMP" })]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_VISITOR")]
		public static DataSet spPJFieldReportVisitorById(double __paramId,string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// The same null-bridge guard applies before any collections are built.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet _tables = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection _outputcolumns = new System.Collections.Specialized.StringCollection();
			_outputcolumns.Add("VSID");
			_outputcolumns.Add("VSFRID");
			_outputcolumns.Add("VSARTIM");
			_outputcolumns.Add("VSDTTIM");
			_outputcolumns.Add("VSNAMES");
			_outputcolumns.Add("VSCUST1");
			_outputcolumns.Add("VSCUST2");
			_outputcolumns.Add("VSCUST3");
			_outputcolumns.Add("VSCUST4");
			_outputcolumns.Add("VSSTMP");
			_outputcolumns.Add("VSDSTMP");
			_outputcolumns.Add("VSTSTMP");
			// The id is keyed as __paramId, the token that the where string below compares VSID
			// against.
			System.Collections.Hashtable _paramWhere = new System.Collections.Hashtable(); 
			_paramWhere.Add("__paramId", __paramId); 
			_paramWhere.Add("__paramWhereClause", __paramWhereClause); 
			System.Collections.Hashtable _params = new System.Collections.Hashtable(); 
			System.Collections.Hashtable _parambinaryWhere = new System.Collections.Hashtable(); 
			recordsaffected = 0;
			System.Data.DataTable _tableretval = null;
			// This is the same scan as the name lookup, filtered on VSID instead of VSNAMES.
			_tableretval = dbconnection.ExecuteScan("PJF_FIELDREPORTS_VISITOR", 
				" VSID = __paramId ", 
				_paramWhere, 
				_parambinaryWhere, 
				_outputcolumns, 
				_params, 
				LockAction.None, "");
			// recordsaffected reports how many rows carry that VSID: 1 for a single match, and 0
			// when a table comes back with no matching rows.
			_tables.Tables.Add(_tableretval);
			if (_tableretval != null) {
				_tables.Tables[0].DefaultView.Sort = "";
				recordsaffected = _tables.Tables[0].Rows.Count;
			}
			return _tables;
		}
	}
}
