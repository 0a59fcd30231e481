/*
 * Reads and writes the free-text notes column of several field-report tables, one static routine
 * per table and direction, keyed by that table's numeric id. Each routine checks the bridge,
 * builds Hashtables of values and a filter string whose placeholder names match their keys, then
 * hands everything to IDataBridge: ExecuteNonQuery with QueryType.Update for writes and
 * ExecuteScan for reads. Reads return a DataSet whose notes column is aliased to Notes, and writes
 * return a DataTable or null. No state is shared between calls, so the routines can be called in
 * any order, but each needs a live connection.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsData
{
	/// <summary>
	/// This class is meant to contain all functions of stored procedures.
	/// 
	/// They can be called like this:
	/// call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportEquipmentUpdateNotes [!Double:EQID:Default:@EQID], [!String:__NOTES__:Default:@__NOTES__]
	/// </summary>
	public partial class StoredProcedures
	{
		/// <summary>
		/// Sets __NOTES__ on the equipment row whose EQID matches, mirroring the UPDATE text in the
		/// attribute below, and reports changed rows through recordsaffected. The call attribute
		/// gives the string used to invoke this routine by name, the table-name attribute names the
		/// table it touches, and the alias attribute lists no column aliases because an update
		/// returns no projected columns.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportEquipmentUpdateNotes [!Double:EQID:Default:@EQID], [!String:__NOTES__:Default:@__NOTES__]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportEquipmentUpdateNotes( @EQID System.Double, @__NOTES__ System.String) AS UPDATE PJF_FIELDREPORTS_EQUIPMENT SET __NOTES__=@__NOTES__ WHERE EQID=@EQID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_EQUIPMENT")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_EQUIPMENT"}, new string[] {"PJF_FIELDREPORTS_EQUIPMENT"})]
		public static System.Data.DataTable FieldReportEquipmentUpdateNotes(double __paramEQID, string __param__NOTES__, IDataBridge dbconnection, out int recordsaffected)
		{
			// A missing bridge fails at once with StoredProcedureException instead of a
			// NullReferenceException deeper in the call, so callers can catch one exception type
			// for this case.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			} 
			// The out parameter must be assigned on every path, and this gives it a defined value
			// before the bridge call writes its own count.
			recordsaffected = 0;
			// Column-to-value map for the SET clause: key is the real column name, value is the
			// new text, which may be null or empty exactly as passed in.
			Hashtable ht__NOTES__ = new Hashtable();
			ht__NOTES__.Add("__NOTES__", __param__NOTES__);
			// Values for the filter string below; the key "__paramEQID" must match the placeholder
			// text in " EQID = __paramEQID " or the bridge cannot bind the id.
			Hashtable parameters = new Hashtable();
			parameters.Add("__paramEQID", __paramEQID);
			parameters.Add("__param__NOTES__", __param__NOTES__);
			// Handed to the bridge to fill; it starts with no columns, so it stays empty unless
			// the bridge adds some.
			DataTable dt = new DataTable();
			// Runs the update for the table named here with the filter, filter values and SET map,
			// and writes the affected-row count straight into recordsaffected, overwriting the
			// zero set above.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EQUIPMENT", " EQID = __paramEQID ", parameters, ht__NOTES__, QueryType.Update, dt, out recordsaffected);
			// A null return only means the bridge put no columns into dt, not that the update
			// failed; callers should read recordsaffected, which is 0 when no row had that EQID.
			if (dt.Columns.Count > 0)
			{
				return dt;
			}
			return null;
		}

		/// <summary>
		/// Reads EVID and __NOTES__ for the event row with a matching EVID, returning the notes
		/// under the column name Notes as the attribute's SELECT ... AS Notes text states.
		/// recordsaffected here counts rows returned, not rows changed.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportEventSelectNotes [!Double:EVID:Default:@EVID]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportEventSelectNotes( @EVID System.Double) AS SELECT EVID, __NOTES__ AS Notes FROM PJF_FIELDREPORTS_EVENT WHERE EVID=@EVID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_EVENT")]
		[StoredProcedureColumns(new string[] {"EVID", "__NOTES__"})]
		[StoredProcedureAliasInformationAttribute(new string[] {"EVID", "Notes"}, new string[] {"EVID", "__NOTES__"}, new string[] {"PJF_FIELDREPORTS_EVENT"}, new string[] {"PJF_FIELDREPORTS_EVENT"})]
		public static System.Data.DataSet FieldReportEventSelectNotes(double __paramEVID, IDataBridge dbconnection, out int recordsaffected)
		{
			// Same guard as the update routines: no bridge means no query, and the caller sees
			// StoredProcedureException with a fixed message.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet ds = new DataSet();
			// Column list for the scan, in result order: the id first, then the notes column by
			// its real name; the alias map below renames it.
			StringCollection __NOTES__ = new StringCollection();
			__NOTES__.Add("EVID");
			__NOTES__.Add("__NOTES__");
			// Despite its name, this holds the filter values, keyed by the placeholder that
			// appears in the filter string passed to ExecuteScan.
			Hashtable ht__NOTES__ = new Hashtable();
			ht__NOTES__.Add("__paramEVID", __paramEVID);
			// Passed to ExecuteScan empty, in the argument slot after the filter values.
			Hashtable ht_EVID = new Hashtable();
			// Maps the stored column name to the name callers see, so the returned table has a
			// Notes column instead of __NOTES__; a caller reading "__NOTES__" from the result
			// would not find it.
			Hashtable columnalias = new Hashtable();
			columnalias.Add("__NOTES__", "Notes");
			// Stays 0 unless the scan returns a table, so a caller always gets a defined count.
			recordsaffected = 0;
			DataTable dt = null;
			// Scans the event table with no lock taken, using the filter, its values, the column
			// list and aliases; the final empty string is passed as-is.
			dt = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EVENT", " EVID = __paramEVID ", ht__NOTES__, ht_EVID, __NOTES__, columnalias, LockAction.None, "");
			ds.Tables.Add(dt);
			if (dt != null)
			{
				// An empty sort string leaves the default view in the table's own row order, so
				// readers of DefaultView see rows as the scan returned them.
				ds.Tables[0].DefaultView.Sort = "";
				// Example: if EVID 12 matches one row, Rows.Count is 1 and recordsaffected becomes
				// 1; if nothing matches, the table has no rows and the count is 0.
				recordsaffected = ds.Tables[0].Rows.Count;
			}
			// The DataSet holds the scan result as its only table, at index 0, which is where
			// callers should look.
			return ds;
		}

		/// <summary>
		/// Writes new notes text to the event row with a matching EVID; it follows the same steps
		/// as the equipment update, with EVID in the filter key and placeholder.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportEventUpdateNotes [!Double:EVID:Default:@EVID], [!String:__NOTES__:Default:@__NOTES__]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportEventUpdateNotes( @EVID System.Double, @__NOTES__ System.String) AS UPDATE PJF_FIELDREPORTS_EVENT SET __NOTES__=@__NOTES__ WHERE EVID=@EVID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_EVENT")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_EVENT"}, new string[] {"PJF_FIELDREPORTS_EVENT"})]
		public static System.Data.DataTable FieldReportEventUpdateNotes(double __paramEVID, string __param__NOTES__, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			} 
			recordsaffected = 0;
			Hashtable ht__NOTES__ = new Hashtable();
			ht__NOTES__.Add("__NOTES__", __param__NOTES__);
			Hashtable parameters = new Hashtable();
			// Key must equal the placeholder in the filter on the ExecuteNonQuery call; renaming
			// one without the other breaks the WHERE binding.
			parameters.Add("__paramEVID", __paramEVID);
			parameters.Add("__param__NOTES__", __param__NOTES__);
			DataTable dt = new DataTable();
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EVENT", " EVID = __paramEVID ", parameters, ht__NOTES__, QueryType.Update, dt, out recordsaffected);
			// As with every update here, null is returned when the bridge adds no columns to dt,
			// so recordsaffected is the result to check.
			if (dt.Columns.Count > 0)
			{
				return dt;
			}
			return null;
		}

		/// <summary>
		/// Reads EXID and the notes of the matching extra row, returning the notes as Notes in
		/// table 0 of a DataSet, with recordsaffected set to the number of rows read.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportExtraSelectNotes [!Double:EXID:Default:@EXID]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportExtraSelectNotes( @EXID System.Double) AS SELECT EXID, __NOTES__ AS Notes FROM PJF_FIELDREPORTS_EXTRA WHERE EXID=@EXID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_EXTRA")]
		[StoredProcedureColumns(new string[] {"EXID", "__NOTES__"})]
		[StoredProcedureAliasInformationAttribute(new string[] {"EXID", "Notes"}, new string[] {"EXID", "__NOTES__"}, new string[] {"PJF_FIELDREPORTS_EXTRA"}, new string[] {"PJF_FIELDREPORTS_EXTRA"})]
		public static System.Data.DataSet FieldReportExtraSelectNotes(double __paramEXID, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet ds = new DataSet();
			StringCollection __NOTES__ = new StringCollection();
			// Id column first, then notes; this order matches the SELECT in the attribute and is
			// the column order callers receive.
			__NOTES__.Add("EXID");
			__NOTES__.Add("__NOTES__");
			Hashtable ht__NOTES__ = new Hashtable();
			ht__NOTES__.Add("__paramEXID", __paramEXID);
			Hashtable ht_EXID = new Hashtable();
			Hashtable columnalias = new Hashtable();
			// Same rename as the other reads, keeping the result column name equal to the
			// attribute's AS Notes.
			columnalias.Add("__NOTES__", "Notes");
			recordsaffected = 0;
			DataTable dt = null;
			// Read-only scan with LockAction.None, so no lock is taken on the extra table for this
			// row.
			dt = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EXTRA", " EXID = __paramEXID ", ht__NOTES__, ht_EXID, __NOTES__, columnalias, LockAction.None, "");
			ds.Tables.Add(dt);
			if (dt != null)
			{
				ds.Tables[0].DefaultView.Sort = "";
				// Counts rows read: 1 when a single row has the given EXID, 0 when none does.
				recordsaffected = ds.Tables[0].Rows.Count;
			}
			return ds;
		}

		/// <summary>
		/// Sets the notes of the extra row with a matching EXID and leaves other columns untouched,
		/// because the SET map below holds only __NOTES__.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportExtraUpdateNotes [!Double:EXID:Default:@EXID], [!String:__NOTES__:Default:@__NOTES__]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportExtraUpdateNotes( @EXID System.Double, @__NOTES__ System.String) AS UPDATE PJF_FIELDREPORTS_EXTRA SET __NOTES__=@__NOTES__ WHERE EXID=@EXID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_EXTRA")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_EXTRA"}, new string[] {"PJF_FIELDREPORTS_EXTRA"})]
		public static System.Data.DataTable FieldReportExtraUpdateNotes(double __paramEXID, string __param__NOTES__, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			} 
			recordsaffected = 0;
			Hashtable ht__NOTES__ = new Hashtable();
			// Only this key is written; adding more entries to this map would add columns to the
			// SET clause.
			ht__NOTES__.Add("__NOTES__", __param__NOTES__);
			Hashtable parameters = new Hashtable();
			parameters.Add("__paramEXID", __paramEXID);
			parameters.Add("__param__NOTES__", __param__NOTES__);
			DataTable dt = new DataTable();
			// The bridge writes the updated-row count directly into recordsaffected through the
			// out argument.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EXTRA", " EXID = __paramEXID ", parameters, ht__NOTES__, QueryType.Update, dt, out recordsaffected);
			if (dt.Columns.Count > 0)
			{
				return dt;
			}
			return null;
		}

		/// <summary>
		/// Reads WTID and notes from the weather and site conditions table; the steps are the same
		/// as the other reads, with only the table, id column and placeholder changed.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportWeatherSiteConditionsSelectNotes [!Double:WTID:Default:@WTID]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportWeatherSiteConditionsSelectNotes( @WTID System.Double) AS SELECT WTID, __NOTES__ AS Notes FROM PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS WHERE WTID=@WTID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
		[StoredProcedureColumns(new string[] {"WTID", "__NOTES__"})]
		[StoredProcedureAliasInformationAttribute(new string[] {"WTID", "Notes"}, new string[] {"WTID", "__NOTES__"}, new string[] {"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"}, new string[] {"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"})]
		public static System.Data.DataSet FieldReportWeatherSiteConditionsSelectNotes(double __paramWTID, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet ds = new DataSet();
			StringCollection __NOTES__ = new StringCollection();
			__NOTES__.Add("WTID");
			__NOTES__.Add("__NOTES__");
			Hashtable ht__NOTES__ = new Hashtable();
			// Binds the WTID value to the placeholder used in the filter " WTID = __paramWTID ".
			ht__NOTES__.Add("__paramWTID", __paramWTID);
			Hashtable ht_WTID = new Hashtable();
			Hashtable columnalias = new Hashtable();
			columnalias.Add("__NOTES__", "Notes");
			recordsaffected = 0;
			DataTable dt = null;
			// The table name must match the one in the table-name attribute, since both refer to
			// the same source for this routine.
			dt = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS", " WTID = __paramWTID ", ht__NOTES__, ht_WTID, __NOTES__, columnalias, LockAction.None, "");
			ds.Tables.Add(dt);
			if (dt != null)
			{
				ds.Tables[0].DefaultView.Sort = "";
				// Zero rows read leaves recordsaffected at 0 while still returning a DataSet with
				// an empty table.
				recordsaffected = ds.Tables[0].Rows.Count;
			}
			return ds;
		}

		/// <summary>
		/// Replaces the notes text on the weather and site conditions row whose WTID matches,
		/// returning null unless the bridge adds columns to dt.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportWeatherSiteConditionsUpdateNotes [!Double:WTID:Default:@WTID], [!String:__NOTES__:Default:@__NOTES__]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportWeatherSiteConditionsUpdateNotes( @WTID System.Double, @__NOTES__ System.String) AS UPDATE PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS SET __NOTES__=@__NOTES__ WHERE WTID=@WTID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"}, new string[] {"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"})]
		public static System.Data.DataTable FieldReportWeatherSiteConditionsUpdateNotes(double __paramWTID, string __param__NOTES__, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			} 
			recordsaffected = 0;
			Hashtable ht__NOTES__ = new Hashtable();
			// New notes value for the SET clause; an empty string is stored as given.
			ht__NOTES__.Add("__NOTES__", __param__NOTES__);
			Hashtable parameters = new Hashtable();
			parameters.Add("__paramWTID", __paramWTID);
			parameters.Add("__param__NOTES__", __param__NOTES__);
			DataTable dt = new DataTable();
			// Update filtered by WTID; the count of changed rows lands in recordsaffected.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS", " WTID = __paramWTID ", parameters, ht__NOTES__, QueryType.Update, dt, out recordsaffected);
			if (dt.Columns.Count > 0)
			{
				return dt;
			}
			return null;
		}

		/// <summary>
		/// Reads JID and notes for a journal entry, in the same shape as the other reads: one
		/// table, id plus Notes, and recordsaffected as the row count.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportJournalEntrySelectNotes [!Double:JID:Default:@JID]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportJournalEntrySelectNotes( @JID System.Double) AS SELECT JID, __NOTES__ AS Notes FROM PJF_FIELDREPORTS_JOURNAL_ENTRY WHERE JID=@JID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_JOURNAL_ENTRY")]
		[StoredProcedureColumns(new string[] {"JID", "__NOTES__"})]
		[StoredProcedureAliasInformationAttribute(new string[] {"JID", "Notes"}, new string[] {"JID", "__NOTES__"}, new string[] {"PJF_FIELDREPORTS_JOURNAL_ENTRY"}, new string[] {"PJF_FIELDREPORTS_JOURNAL_ENTRY"})]
		public static System.Data.DataSet FieldReportJournalEntrySelectNotes(double __paramJID, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet ds = new DataSet();
			StringCollection __NOTES__ = new StringCollection();
			__NOTES__.Add("JID");
			__NOTES__.Add("__NOTES__");
			Hashtable ht__NOTES__ = new Hashtable();
			// The key "__paramJID" must match the placeholder in the filter on the ExecuteScan
			// call.
			ht__NOTES__.Add("__paramJID", __paramJID);
			Hashtable ht_JID = new Hashtable();
			Hashtable columnalias = new Hashtable();
			// The returned column is named Notes, not __NOTES__.
			columnalias.Add("__NOTES__", "Notes");
			recordsaffected = 0;
			DataTable dt = null;
			dt = dbconnection.ExecuteScan("PJF_FIELDREPORTS_JOURNAL_ENTRY", " JID = __paramJID ", ht__NOTES__, ht_JID, __NOTES__, columnalias, LockAction.None, "");
			ds.Tables.Add(dt);
			if (dt != null)
			{
				ds.Tables[0].DefaultView.Sort = "";
				// recordsaffected reflects rows returned, so 0 signals that no journal entry has
				// that JID.
				recordsaffected = ds.Tables[0].Rows.Count;
			}
			return ds;
		}

		/// <summary>
		/// Updates the notes of the journal entry whose JID matches; the journal-entry read returns
		/// the stored value under Notes.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportJournalEntryUpdateNotes [!Double:JID:Default:@JID], [!String:__NOTES__:Default:@__NOTES__]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportJournalEntryUpdateNotes( @JID System.Double, @__NOTES__ System.String) AS UPDATE PJF_FIELDREPORTS_JOURNAL_ENTRY SET __NOTES__=@__NOTES__ WHERE JID=@JID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_JOURNAL_ENTRY")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_JOURNAL_ENTRY"}, new string[] {"PJF_FIELDREPORTS_JOURNAL_ENTRY"})]
		public static System.Data.DataTable FieldReportJournalEntryUpdateNotes(double __paramJID, string __param__NOTES__, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			} 
			recordsaffected = 0;
			Hashtable ht__NOTES__ = new Hashtable();
			// SET map holding only the notes column, keyed by its real name and not by the Notes
			// alias used by reads.
			ht__NOTES__.Add("__NOTES__", __param__NOTES__);
			Hashtable parameters = new Hashtable();
			parameters.Add("__paramJID", __paramJID);
			parameters.Add("__param__NOTES__", __param__NOTES__);
			DataTable dt = new DataTable();
			// Writes to the journal entry table filtered by JID, storing the changed-row count in
			// recordsaffected.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_JOURNAL_ENTRY", " JID = __paramJID ", parameters, ht__NOTES__, QueryType.Update, dt, out recordsaffected);
			if (dt.Columns.Count > 0)
			{
				return dt;
			}
			return null;
		}

		/// <summary>
		/// Reads LID and notes for a labor row, returning one table with id and Notes columns.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportLaborSelectNotes [!Double:LID:Default:@LID]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportLaborSelectNotes( @LID System.Double) AS SELECT LID, __NOTES__ AS Notes FROM PJF_FIELDREPORTS_LABOR WHERE LID=@LID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_LABOR")]
		[StoredProcedureColumns(new string[] {"LID", "__NOTES__"})]
		[StoredProcedureAliasInformationAttribute(new string[] {"LID", "Notes"}, new string[] {"LID", "__NOTES__"}, new string[] {"PJF_FIELDREPORTS_LABOR"}, new string[] {"PJF_FIELDREPORTS_LABOR"})]
		public static System.Data.DataSet FieldReportLaborSelectNotes(double __paramLID, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet ds = new DataSet();
			StringCollection __NOTES__ = new StringCollection();
			__NOTES__.Add("LID");
			__NOTES__.Add("__NOTES__");
			Hashtable ht__NOTES__ = new Hashtable();
			// Filter value keyed by the placeholder the labor filter string uses.
			ht__NOTES__.Add("__paramLID", __paramLID);
			Hashtable ht_LID = new Hashtable();
			Hashtable columnalias = new Hashtable();
			columnalias.Add("__NOTES__", "Notes");
			recordsaffected = 0;
			DataTable dt = null;
			// Scan without locking; the alias map renames the notes column in the result.
			dt = dbconnection.ExecuteScan("PJF_FIELDREPORTS_LABOR", " LID = __paramLID ", ht__NOTES__, ht_LID, __NOTES__, columnalias, LockAction.None, "");
			ds.Tables.Add(dt);
			if (dt != null)
			{
				ds.Tables[0].DefaultView.Sort = "";
				// Example: LID 7 matching one labor row gives recordsaffected 1; no match gives 0.
				recordsaffected = ds.Tables[0].Rows.Count;
			}
			return ds;
		}

		/// <summary>
		/// Sets the notes of the labor row with the given LID; the result DataTable is null unless
		/// the bridge adds columns.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportLaborUpdateNotes [!Double:LID:Default:@LID], [!String:__NOTES__:Default:@__NOTES__]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportLaborUpdateNotes( @LID System.Double, @__NOTES__ System.String) AS UPDATE PJF_FIELDREPORTS_LABOR SET __NOTES__=@__NOTES__ WHERE LID=@LID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_LABOR")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_LABOR"}, new string[] {"PJF_FIELDREPORTS_LABOR"})]
		public static System.Data.DataTable FieldReportLaborUpdateNotes(double __paramLID, string __param__NOTES__, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			} 
			recordsaffected = 0;
			Hashtable ht__NOTES__ = new Hashtable();
			// Real column name as key, because the bridge builds the SET clause from this map.
			ht__NOTES__.Add("__NOTES__", __param__NOTES__);
			Hashtable parameters = new Hashtable();
			parameters.Add("__paramLID", __paramLID);
			parameters.Add("__param__NOTES__", __param__NOTES__);
			DataTable dt = new DataTable();
			// The filter limits the update to rows whose LID equals the bound value.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_LABOR", " LID = __paramLID ", parameters, ht__NOTES__, QueryType.Update, dt, out recordsaffected);
			if (dt.Columns.Count > 0)
			{
				return dt;
			}
			return null;
		}

		/// <summary>
		/// Reads MTID and notes for a material row, aliasing notes to Notes as the other reads do.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportMaterialSelectNotes [!Double:MTID:Default:@MTID]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportMaterialSelectNotes( @MTID System.Double) AS SELECT MTID, __NOTES__ AS Notes FROM PJF_FIELDREPORTS_MATERIAL WHERE MTID=@MTID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_MATERIAL")]
		[StoredProcedureColumns(new string[] {"MTID", "__NOTES__"})]
		[StoredProcedureAliasInformationAttribute(new string[] {"MTID", "Notes"}, new string[] {"MTID", "__NOTES__"}, new string[] {"PJF_FIELDREPORTS_MATERIAL"}, new string[] {"PJF_FIELDREPORTS_MATERIAL"})]
		public static System.Data.DataSet FieldReportMaterialSelectNotes(double __paramMTID, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet ds = new DataSet();
			StringCollection __NOTES__ = new StringCollection();
			__NOTES__.Add("MTID");
			__NOTES__.Add("__NOTES__");
			Hashtable ht__NOTES__ = new Hashtable();
			// Binds MTID to the placeholder in " MTID = __paramMTID ".
			ht__NOTES__.Add("__paramMTID", __paramMTID);
			Hashtable ht_MTID = new Hashtable();
			Hashtable columnalias = new Hashtable();
			columnalias.Add("__NOTES__", "Notes");
			recordsaffected = 0;
			DataTable dt = null;
			// Scan of the material table with no lock and the same empty final argument as the
			// other reads.
			dt = dbconnection.ExecuteScan("PJF_FIELDREPORTS_MATERIAL", " MTID = __paramMTID ", ht__NOTES__, ht_MTID, __NOTES__, columnalias, LockAction.None, "");
			ds.Tables.Add(dt);
			if (dt != null)
			{
				ds.Tables[0].DefaultView.Sort = "";
				// Row count of the scan result becomes recordsaffected, e.g. 1 for a single
				// matching material row.
				recordsaffected = ds.Tables[0].Rows.Count;
			}
			return ds;
		}

		/// <summary>
		/// Replaces the notes of the material row whose MTID matches; its steps are the same as the
		/// other updates.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportMaterialUpdateNotes [!Double:MTID:Default:@MTID], [!String:__NOTES__:Default:@__NOTES__]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportMaterialUpdateNotes( @MTID System.Double, @__NOTES__ System.String) AS UPDATE PJF_FIELDREPORTS_MATERIAL SET __NOTES__=@__NOTES__ WHERE MTID=@MTID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_MATERIAL")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_MATERIAL"}, new string[] {"PJF_FIELDREPORTS_MATERIAL"})]
		public static System.Data.DataTable FieldReportMaterialUpdateNotes(double __paramMTID, string __param__NOTES__, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			} 
			recordsaffected = 0;
			Hashtable ht__NOTES__ = new Hashtable();
			ht__NOTES__.Add("__NOTES__", __param__NOTES__);
			Hashtable parameters = new Hashtable();
			parameters.Add("__paramMTID", __paramMTID);
			parameters.Add("__param__NOTES__", __param__NOTES__);
			DataTable dt = new DataTable();
			// Writes the new notes to the material table and stores the changed-row count in
			// recordsaffected.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_MATERIAL", " MTID = __paramMTID ", parameters, ht__NOTES__, QueryType.Update, dt, out recordsaffected);
			// Null comes back when dt has no columns, whatever the affected-row count.
			if (dt.Columns.Count > 0)
			{
				return dt;
			}
			return null;
		}

		/// <summary>
		/// Reads PRID and notes for a payroll time row, returning table 0 with id and Notes columns
		/// and the row count in recordsaffected.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportPayrollTimeSelectNotes [!Double:PRID:Default:@PRID]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE FieldReportPayrollTimeSelectNotes( @PRID System.Double) AS SELECT PRID, __NOTES__ AS Notes FROM PJF_FIELDREPORTS_PAYROLL_TIME WHERE PRID=@PRID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_PAYROLL_TIME")]
		[StoredProcedureColumns(new string[] {"PRID", "__NOTES__"})]
		[StoredProcedureAliasInformationAttribute(new string[] {"PRID", "Notes"}, new string[] {"PRID", "__NOTES__"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"})]
		public static System.Data.DataSet FieldReportPayrollTimeSelectNotes(double __paramPRID, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet ds = new DataSet();
			StringCollection __NOTES__ = new StringCollection();
			__NOTES__.Add("PRID");
			__NOTES__.Add("__NOTES__");
			Hashtable ht__NOTES__ = new Hashtable();
			// Filter value for PRID, keyed to match the placeholder in the scan filter.
			ht__NOTES__.Add("__paramPRID", __paramPRID);
			Hashtable ht_PRID = new Hashtable();
			Hashtable columnalias = new Hashtable();
			// Renames __NOTES__ to Notes in the result, matching the attribute's SELECT text.
			columnalias.Add("__NOTES__", "Notes");
			recordsaffected = 0;
			DataTable dt = null;
			// Scans the payroll time table without locking, limited to rows whose PRID equals the
			// bound value.
			dt = dbconnection.ExecuteScan("PJF_FIELDREPORTS_PAYROLL_TIME", " PRID = __paramPRID ", ht__NOTES__, ht_PRID, __NOTES__, columnalias, LockAction.None, "");
			ds.Tables.Add(dt);
			if (dt != null)
			{
				ds.Tables[0].DefaultView.Sort = "";
				// recordsaffected becomes the number of payroll time rows read, 0 when none has
				// that PRID.
				recordsaffected = ds.Tables[0].Rows.Count;
			}
			// Callers read the single result table at index 0 of the returned DataSet.
			return ds;
		}

	}
}
