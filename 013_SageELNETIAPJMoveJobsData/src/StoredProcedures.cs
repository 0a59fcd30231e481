/*
 * Static procedures that each take an IDataBridge connection and run one data operation through
 * it, with the query text they stand for kept in their attributes. Six of them create a storage
 * file from a fixed name and a type code. spFileLocations, spSections and spPJMSettings scan one
 * table each into a new DataSet. Three more insert, update or delete rows of
 * CTL_TS_FILE_LOCATIONS. The methods share no state: each builds its own field list and
 * hashtables, passes them to the bridge, and returns whatever count the bridge reports or derives
 * one itself.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized; 
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.PJMoveJobsData
{
	public partial class StoredProcedures
	{
/************************ MACH5 CODE GENERATOR **************************/
/********************** spCreatePJM ***************************/
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spCreatePJM() AS CREATE FILE \"MASTER.PJM\" WITH \"PJM,0\"")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {}, new string[] {})]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spCreatePJM ")]
		public static void spCreatePJM(IDataBridge dbconnection, out int recordsaffected)
		{
			// The connection is checked before anything else, so a null bridge surfaces as
			// StoredProcedureException instead of a NullReferenceException at the call below;
			// leaving recordsaffected unassigned on this path is legal because the method exits by
			// throwing.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// An out argument writes straight through to the caller's variable, so a caller that
			// catches an exception thrown by CreateFile sees 0 here, never 1.
			recordsaffected = 0;
			// The type code and the number passed here are the two halves of the "PJM,0" in the
			// WITH clause of the attribute query; the attribute and this call must change
			// together.
			dbconnection.CreateFile("MASTER.PJM", "PJM", 0);
			// The count is a fixed 1, not a value read back from the bridge: it is reached only
			// when CreateFile returned without throwing.
			recordsaffected = 1;
			return;
		}

		
/********************** spCreatePJD ***************************/
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spCreatePJD() AS CREATE FILE \"document.pjd\" WITH \"PJD,0\"")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {}, new string[] {})]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spCreatePJD ")]
		public static void spCreatePJD(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			recordsaffected = 0;
			// Same steps as spCreatePJM. The file name is passed exactly as written, lower-case
			// name and extension included.
			dbconnection.CreateFile("document.pjd", "PJD", 0);
			recordsaffected = 1;
			return;
		}

		
/********************** spCreatePJV ***************************/
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spCreatePJV() AS CREATE FILE \"view.PJV\" WITH \"PJV,0\"")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {}, new string[] {})]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spCreatePJV ")]
		public static void spCreatePJV(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			recordsaffected = 0;
			// Same steps as spCreatePJM, with its own file name and the type code "PJV".
			dbconnection.CreateFile("view.PJV", "PJV", 0);
			recordsaffected = 1;
			return;
		}

		
/********************** spCreatePJC ***************************/
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spCreatePJC() AS CREATE FILE \"correspondence.PJC\" WITH \"PJC,0\"")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {}, new string[] {})]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spCreatePJC ")]
		public static void spCreatePJC(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			recordsaffected = 0;
			// Same steps as spCreatePJM, with its own file name and the type code "PJC".
			dbconnection.CreateFile("correspondence.PJC", "PJC", 0);
			recordsaffected = 1;
			return;
		}

		
/********************** spCreatePJL ***************************/
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spCreatePJL() AS CREATE FILE \"LOG.PJL\" WITH \"PJL,0\"")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {}, new string[] {})]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spCreatePJL ")]
		public static void spCreatePJL(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			recordsaffected = 0;
			// Same steps as spCreatePJM, with its own file name and the type code "PJL".
			dbconnection.CreateFile("LOG.PJL", "PJL", 0);
			recordsaffected = 1;
			return;
		}

		
/********************** spCreatePJF ***************************/
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spCreatePJF() AS CREATE FILE \"FieldReports.pjf\" WITH \"PJF,0\"")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {}, new string[] {})]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spCreatePJF ")]
		public static void spCreatePJF(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			recordsaffected = 0;
			// Same steps as spCreatePJM; the extension is lower case here while the type code
			// "PJF" is upper case.
			dbconnection.CreateFile("FieldReports.pjf", "PJF", 0);
			recordsaffected = 1;
			return;
		}

		
/********************************** ROW PROCS FOR TEMPLATE: CTL_TS_FILE_LOCATIONS ******************************/

/********************** spFileLocations ***************************/
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spFileLocations () AS SELECT FILEABR, FILECOD, ASKNAME, DATAPTH FROM CTL_TS_FILE_LOCATIONS")]
		[StoredProcedureAliasInformation(new string[] {"FILEABR","FILECOD","ASKNAME","DATAPTH"}, new string[] {"FILEABR","FILECOD","ASKNAME","DATAPTH"}, new string[] {"CTL_TS_FILE_LOCATIONS"}, new string[] {"CTL_TS_FILE_LOCATIONS"})]
		[StoredProcedureColumns(new string[] {"FILEABR","FILECOD","ASKNAME","DATAPTH"})]
		[StoredProcedureTableName("CTL_TS_FILE_LOCATIONS")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spFileLocations ")]
		public static DataSet spFileLocations(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet dataTableDataSet = new DataSet();
			// The names here must match the column list in the StoredProcedureColumns attribute
			// one for one; they tell ExecuteScan which columns to read.
			StringCollection fields = new StringCollection();
			fields.Add("FILEABR");
			fields.Add("FILECOD");
			fields.Add("ASKNAME");
			fields.Add("DATAPTH");
			// All three hashtables stay empty because the query has no WHERE, no SET and no join.
			// They are still passed because ExecuteScan takes them by position, and since both
			// parameter tables are empty, their order in the call makes no difference.
			Hashtable queryparameters = new Hashtable();
			Hashtable selectionparameters = new Hashtable();
			Hashtable onClause = new Hashtable();
			recordsaffected = 0;
			DataTable tableFromDataSet = null;
			// An empty filter string reads the whole table, and an empty sort string asks for no
			// order. LockAction.none requests no lock for the scan.
			tableFromDataSet = dbconnection.ExecuteScan("CTL_TS_FILE_LOCATIONS", "", queryparameters, selectionparameters, fields, onClause, LockAction.none, "");
			// The scanned table becomes the DataSet's only table, which is why the lines below can
			// reach it as Tables[0].
			dataTableDataSet.Tables.Add(tableFromDataSet);
			if (tableFromDataSet != null)
			{
				// An empty DataView.Sort leaves the view in the row order the bridge returned.
				dataTableDataSet.Tables[0].DefaultView.Sort = "";
				// recordsaffected is the number of rows read: a table of 12 location rows gives
				// 12. It stays at 0 unless a table came back.
				recordsaffected = dataTableDataSet.Tables[0].Rows.Count;
			}
			return dataTableDataSet;
		}

		
/********************** spFileLocations_UPDATE ***************************/
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spFileLocations_UPDATE (@FILEABR System.String, @Original_FILEABR System.String, @FILECOD System.UInt16, @Original_FILECOD System.UInt16, @ASKNAME System.Boolean, @Original_ASKNAME System.Boolean, @DATAPTH System.String, @Original_DATAPTH System.String) AS UPDATE CTL_TS_FILE_LOCATIONS SET FILEABR=@FILEABR, FILECOD=@FILECOD, ASKNAME=@ASKNAME, DATAPTH=@DATAPTH WHERE FILEABR=@Original_FILEABR and FILECOD=@Original_FILECOD and ASKNAME=@Original_ASKNAME and DATAPTH=@Original_DATAPTH")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"CTL_TS_FILE_LOCATIONS"}, new string[] {"CTL_TS_FILE_LOCATIONS"})]
		[StoredProcedureTableName("CTL_TS_FILE_LOCATIONS")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spFileLocations_UPDATE [!String:FILEABR:Default:@FILEABR], [!String:FILEABR:Original:@Original_FILEABR], [!UInt16:FILECOD:Default:@FILECOD], [!UInt16:FILECOD:Original:@Original_FILECOD], [!Boolean:ASKNAME:Default:@ASKNAME], [!Boolean:ASKNAME:Original:@Original_ASKNAME], [!String:DATAPTH:Default:@DATAPTH], [!String:DATAPTH:Original:@Original_DATAPTH]")]
		public static DataTable spFileLocations_UPDATE(string __paramFILEABR, string __paramOriginal_FILEABR, ushort __paramFILECOD, ushort __paramOriginal_FILECOD, bool __paramASKNAME, bool __paramOriginal_ASKNAME, string __paramDATAPTH, string __paramOriginal_DATAPTH, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			recordsaffected = 0;
			Hashtable queryparameters = new Hashtable();
			// These keys are bare column names and carry the new values to write into the SET part
			// of the update.
			queryparameters.Add("FILEABR", __paramFILEABR);
			queryparameters.Add("FILECOD", __paramFILECOD);
			queryparameters.Add("ASKNAME", __paramASKNAME);
			queryparameters.Add("DATAPTH", __paramDATAPTH);
			Hashtable selectionparameters = new Hashtable();
			// These keys carry the "__param" prefix so they match the identifiers used in the
			// filter text given to ExecuteNonQuery. Both new and original values are added, but
			// the filter names only the __paramOriginal_ entries.
			selectionparameters.Add("__paramFILEABR", __paramFILEABR);
			selectionparameters.Add("__paramOriginal_FILEABR", __paramOriginal_FILEABR);
			selectionparameters.Add("__paramFILECOD", __paramFILECOD);
			selectionparameters.Add("__paramOriginal_FILECOD", __paramOriginal_FILECOD);
			selectionparameters.Add("__paramASKNAME", __paramASKNAME);
			selectionparameters.Add("__paramOriginal_ASKNAME", __paramOriginal_ASKNAME);
			selectionparameters.Add("__paramDATAPTH", __paramDATAPTH);
			selectionparameters.Add("__paramOriginal_DATAPTH", __paramOriginal_DATAPTH);
			// The bridge receives this empty table and may add columns to it; the method's return
			// value depends on whether it does.
			DataTable aDataTable = new DataTable();
			// A row matches only if all four columns still hold their original values. For
			// example, if DATAPTH changed after the row was read, the filter matches no row.
			// recordsaffected is overwritten with the count the bridge reports.
			dbconnection.ExecuteNonQuery("CTL_TS_FILE_LOCATIONS", " FILEABR = __paramOriginal_FILEABR   AND   FILECOD = __paramOriginal_FILECOD   AND   ASKNAME = __paramOriginal_ASKNAME   AND   DATAPTH = __paramOriginal_DATAPTH ", selectionparameters, queryparameters, QueryType.update, aDataTable, out recordsaffected);
			// The table is returned only if the bridge gave it columns; otherwise the caller gets
			// null and must handle that.
			if (aDataTable.Columns.Count > 0)
			{
				return aDataTable;
			}
			return null;
		}

		
/********************** spFileLocations_INSERT ***************************/
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spFileLocations_INSERT (@FILEABR System.String, @FILECOD System.UInt16, @ASKNAME System.Boolean, @DATAPTH System.String) AS INSERT INTO CTL_TS_FILE_LOCATIONS (FILEABR, FILECOD, ASKNAME, DATAPTH) VALUES(@FILEABR, @FILECOD, @ASKNAME, @DATAPTH)")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"CTL_TS_FILE_LOCATIONS"}, new string[] {"CTL_TS_FILE_LOCATIONS"})]
		[StoredProcedureTableName("CTL_TS_FILE_LOCATIONS")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spFileLocations_INSERT [!String:FILEABR:Default:@FILEABR], [!UInt16:FILECOD:Default:@FILECOD], [!Boolean:ASKNAME:Default:@ASKNAME], [!String:DATAPTH:Default:@DATAPTH]")]
		public static DataTable spFileLocations_INSERT(string __paramFILEABR, ushort __paramFILECOD, bool __paramASKNAME, string __paramDATAPTH, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// Reset before the bridge call so the out argument holds 0 if ExecuteNonQuery throws
			// before assigning it.
			recordsaffected = 0;
			Hashtable queryparameters = new Hashtable();
			// For an insert, the bare column names give the values of the new row, matching the
			// column order of the INSERT statement in the attribute.
			queryparameters.Add("FILEABR", __paramFILEABR);
			queryparameters.Add("FILECOD", __paramFILECOD);
			queryparameters.Add("ASKNAME", __paramASKNAME);
			queryparameters.Add("DATAPTH", __paramDATAPTH);
			Hashtable selectionparameters = new Hashtable();
			// The same four values are repeated under "__param" keys. Nothing reads them through a
			// filter here, because the insert passes an empty filter string.
			selectionparameters.Add("__paramFILEABR", __paramFILEABR);
			selectionparameters.Add("__paramFILECOD", __paramFILECOD);
			selectionparameters.Add("__paramASKNAME", __paramASKNAME);
			selectionparameters.Add("__paramDATAPTH", __paramDATAPTH);
			DataTable aDataTable = new DataTable();
			// The empty filter string is paired with QueryType.insert, since an insert selects no
			// existing rows.
			dbconnection.ExecuteNonQuery("CTL_TS_FILE_LOCATIONS", "", selectionparameters, queryparameters, QueryType.insert, aDataTable, out recordsaffected);
			// As in the update, the bridge-filled table is returned only when it has columns,
			// otherwise null.
			if (aDataTable.Columns.Count > 0)
			{
				return aDataTable;
			}
			return null;
		}

		
/********************** spFileLocations_DELETE ***************************/
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spFileLocations_DELETE (@Original_FILEABR System.String, @Original_FILECOD System.UInt16, @Original_ASKNAME System.Boolean, @Original_DATAPTH System.String) AS DELETE FROM CTL_TS_FILE_LOCATIONS WHERE FILEABR=@Original_FILEABR and FILECOD=@Original_FILECOD and ASKNAME=@Original_ASKNAME and DATAPTH=@Original_DATAPTH")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"CTL_TS_FILE_LOCATIONS"}, new string[] {"CTL_TS_FILE_LOCATIONS"})]
		[StoredProcedureTableName("CTL_TS_FILE_LOCATIONS")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spFileLocations_DELETE [!String:FILEABR:Original:@Original_FILEABR], [!UInt16:FILECOD:Original:@Original_FILECOD], [!Boolean:ASKNAME:Original:@Original_ASKNAME], [!String:DATAPTH:Original:@Original_DATAPTH]")]
		public static void spFileLocations_DELETE(string __paramOriginal_FILEABR, ushort __paramOriginal_FILECOD, bool __paramOriginal_ASKNAME, string __paramOriginal_DATAPTH, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// Only original values are needed, because a delete writes nothing. Each key matches a
			// __paramOriginal_ name in the filter text below.
			Hashtable selectionparameters = new Hashtable();
			selectionparameters.Add("__paramOriginal_FILEABR", __paramOriginal_FILEABR);
			selectionparameters.Add("__paramOriginal_FILECOD", __paramOriginal_FILECOD);
			selectionparameters.Add("__paramOriginal_ASKNAME", __paramOriginal_ASKNAME);
			selectionparameters.Add("__paramOriginal_DATAPTH", __paramOriginal_DATAPTH);
			// Assigned after the hashtables are built but before the call, so a caller that
			// catches a failure from the bridge sees 0.
			recordsaffected = 0;
			// This overload takes no result DataTable and the method returns nothing. Passing null
			// for the query parameters reflects that no column values are set. As in the update,
			// all four original values must match for a row to be removed.
			dbconnection.ExecuteNonQuery("CTL_TS_FILE_LOCATIONS", " FILEABR = __paramOriginal_FILEABR   AND   FILECOD = __paramOriginal_FILECOD   AND   ASKNAME = __paramOriginal_ASKNAME   AND   DATAPTH = __paramOriginal_DATAPTH ", selectionparameters, null, QueryType.delete, out recordsaffected);
		}

		
/********************************** ROW PROCS FOR TEMPLATE: CTL_TS_SECTIONS ******************************/

/********************** spSections ***************************/
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spSections (@code System.UInt16) AS SELECT FLDCODE, SECTION, CNDESC, CSTYPE, CSLEN, CNPUNCT, CNTDEC, CNTRJ, CNTCAP FROM CTL_TS_SECTIONS WHERE FLDCODE=@code ORDER BY SECTION")]
		[StoredProcedureAliasInformation(new string[] {"FLDCODE","SECTION","CNDESC","CSTYPE","CSLEN","CNPUNCT","CNTDEC","CNTRJ","CNTCAP"}, new string[] {"FLDCODE","SECTION","CNDESC","CSTYPE","CSLEN","CNPUNCT","CNTDEC","CNTRJ","CNTCAP"}, new string[] {"CTL_TS_SECTIONS"}, new string[] {"CTL_TS_SECTIONS"})]
		[StoredProcedureColumns(new string[] {"FLDCODE","SECTION","CNDESC","CSTYPE","CSLEN","CNPUNCT","CNTDEC","CNTRJ","CNTCAP"})]
		[StoredProcedureTableName("CTL_TS_SECTIONS")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spSections [!UInt16:code:Default:@code]")]
		public static DataSet spSections(ushort __paramcode, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// A new DataSet is built on each call; nothing is cached between calls.
			DataSet dataTableDataSet = new DataSet();
			StringCollection fields = new StringCollection();
			fields.Add("FLDCODE");
			fields.Add("SECTION");
			fields.Add("CNDESC");
			fields.Add("CSTYPE");
			fields.Add("CSLEN");
			fields.Add("CNPUNCT");
			fields.Add("CNTDEC");
			fields.Add("CNTRJ");
			fields.Add("CNTCAP");
			Hashtable selectionparameters = new Hashtable();
			// The key "__paramcode" must match the identifier in the filter text of the scan, or
			// the FLDCODE condition has no value to compare against.
			selectionparameters.Add("__paramcode", __paramcode);
			Hashtable queryparameters = new Hashtable();
			// The onClause and query parameter tables stay empty because this read has no join and
			// writes nothing.
			Hashtable onClause = new Hashtable();
			recordsaffected = 0;
			DataTable tableFromDataSet = null;
			// Filters on FLDCODE equal to the code argument and passes "SECTION" as the sort
			// column, mirroring the ORDER BY of the attribute query.
			tableFromDataSet = dbconnection.ExecuteScan("CTL_TS_SECTIONS", " FLDCODE = __paramcode ", selectionparameters, queryparameters, fields, onClause, LockAction.none, "SECTION");
			dataTableDataSet.Tables.Add(tableFromDataSet);
			if (tableFromDataSet != null)
			{
				// Setting DataView.Sort orders only the DefaultView; the Rows collection keeps the
				// order the bridge returned it in. Code that must see rows by SECTION should read
				// through the view.
				dataTableDataSet.Tables[0].DefaultView.Sort = "SECTION";
				// For example, a code whose FLDCODE matches four section rows gives
				// recordsaffected = 4; a code with no rows gives 0.
				recordsaffected = dataTableDataSet.Tables[0].Rows.Count;
			}
			return dataTableDataSet;
		}

		
/********************** spPJMSettings ***************************/
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJMSettings () AS SELECT STFORM, SRFORM, SSFORM, SMFORM, SDFORM, SFRFORM, SCEFORM, SCOFORM, SSCFORM, SPCFORM, SSHOWCN, SPREJOB, SINCASD, SINCATR, SRLSON, SLCAT, SMCAT, SSCAT, SECAT, SOVCAT, SOTCAT, SACITEM, SFRIWSC, SFRILBR, SFRISUB, SFRIEQP, SFRIMAT, SFRIWAP, SFRIXWC, SFRIEVT, SFRIVST, SFRIPR, SFRIJRN, SARCHIV, SOPSTMP, SDTSTMP, STMSTMP FROM PJM_MASTER_SETTINGS")]
		[StoredProcedureAliasInformation(new string[] {"STFORM","SRFORM","SSFORM","SMFORM","SDFORM","SFRFORM","SCEFORM","SCOFORM","SSCFORM","SPCFORM","SSHOWCN","SPREJOB","SINCASD","SINCATR","SRLSON","SLCAT","SMCAT","SSCAT","SECAT","SOVCAT","SOTCAT","SACITEM","SFRIWSC","SFRILBR","SFRISUB","SFRIEQP","SFRIMAT","SFRIWAP","SFRIXWC","SFRIEVT","SFRIVST","SFRIPR","SFRIJRN","SARCHIV","SOPSTMP","SDTSTMP","STMSTMP"}, new string[] {"STFORM","SRFORM","SSFORM","SMFORM","SDFORM","SFRFORM","SCEFORM","SCOFORM","SSCFORM","SPCFORM","SSHOWCN","SPREJOB","SINCASD","SINCATR","SRLSON","SLCAT","SMCAT","SSCAT","SECAT","SOVCAT","SOTCAT","SACITEM","SFRIWSC","SFRILBR","SFRISUB","SFRIEQP","SFRIMAT","SFRIWAP","SFRIXWC","SFRIEVT","SFRIVST","SFRIPR","SFRIJRN","SARCHIV","SOPSTMP","SDTSTMP","STMSTMP"}, new string[] {"PJM_MASTER_SETTINGS"}, new string[] {"PJM_MASTER_SETTINGS"})]
		[StoredProcedureColumns(new string[] {"STFORM","SRFORM","SSFORM","SMFORM","SDFORM","SFRFORM","SCEFORM","SCOFORM","SSCFORM","SPCFORM","SSHOWCN","SPREJOB","SINCASD","SINCATR","SRLSON","SLCAT","SMCAT","SSCAT","SECAT","SOVCAT","SOTCAT","SACITEM","SFRIWSC","SFRILBR","SFRISUB","SFRIEQP","SFRIMAT","SFRIWAP","SFRIXWC","SFRIEVT","SFRIVST","SFRIPR","SFRIJRN","SARCHIV","SOPSTMP","SDTSTMP","STMSTMP"})]
		[StoredProcedureTableName("PJM_MASTER_SETTINGS")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJMSettings ")]
		public static DataSet spPJMSettings(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// The DataSet is built new on each call and holds only the settings table added below.
			DataSet dataTableDataSet = new DataSet();
			// There are 37 field names here, in the same order as the StoredProcedureColumns
			// attribute. A column added to or removed from the attribute must be changed here too,
			// or the scan and the declared columns differ.
			StringCollection fields = new StringCollection();
			fields.Add("STFORM");
			fields.Add("SRFORM");
			fields.Add("SSFORM");
			fields.Add("SMFORM");
			fields.Add("SDFORM");
			fields.Add("SFRFORM");
			fields.Add("SCEFORM");
			fields.Add("SCOFORM");
			fields.Add("SSCFORM");
			fields.Add("SPCFORM");
			fields.Add("SSHOWCN");
			fields.Add("SPREJOB");
			fields.Add("SINCASD");
			fields.Add("SINCATR");
			fields.Add("SRLSON");
			fields.Add("SLCAT");
			fields.Add("SMCAT");
			fields.Add("SSCAT");
			fields.Add("SECAT");
			fields.Add("SOVCAT");
			fields.Add("SOTCAT");
			fields.Add("SACITEM");
			fields.Add("SFRIWSC");
			fields.Add("SFRILBR");
			fields.Add("SFRISUB");
			fields.Add("SFRIEQP");
			fields.Add("SFRIMAT");
			fields.Add("SFRIWAP");
			fields.Add("SFRIXWC");
			fields.Add("SFRIEVT");
			fields.Add("SFRIVST");
			fields.Add("SFRIPR");
			fields.Add("SFRIJRN");
			fields.Add("SARCHIV");
			fields.Add("SOPSTMP");
			fields.Add("SDTSTMP");
			fields.Add("STMSTMP");
			// All three tables stay empty because the settings query has no WHERE, no SET and no
			// join.
			Hashtable queryparameters = new Hashtable();
			Hashtable selectionparameters = new Hashtable();
			Hashtable onClause = new Hashtable();
			recordsaffected = 0;
			DataTable tableFromDataSet = null;
			// With no filter and no sort, every row of PJM_MASTER_SETTINGS is read in the order
			// the bridge returns it.
			tableFromDataSet = dbconnection.ExecuteScan("PJM_MASTER_SETTINGS", "", queryparameters, selectionparameters, fields, onClause, LockAction.none, "");
			dataTableDataSet.Tables.Add(tableFromDataSet);
			if (tableFromDataSet != null)
			{
				// As in spFileLocations, an empty sort string leaves the view in the order the
				// rows came back.
				dataTableDataSet.Tables[0].DefaultView.Sort = "";
				// recordsaffected is the number of settings rows read: a table holding a single
				// row gives 1.
				recordsaffected = dataTableDataSet.Tables[0].Rows.Count;
			}
			// The DataSet is returned even when no table came back, with recordsaffected still at
			// 0.
			return dataTableDataSet;
		}

		
	}
}
