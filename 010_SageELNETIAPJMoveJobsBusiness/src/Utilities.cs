/*
 * Prepares a destination data folder to receive jobs moved from a source folder, with both folders
 * described by the PJJobsMoveData stored under "IMoveData" in a WorkingSet.
 * PrepareDestinationFolder drives the work: it decides from the SARCHIV setting which side is
 * archive and which is current, then copies the control file and A/B files, creates missing PJ
 * files, and checks locks plus custom field and custom log schemas. Many checks return true when
 * the destination has no ts.ctl, treating it as a first-time copy. A shared DataFolderClass and a
 * file-type-to-file-name dictionary, filled by the static constructor, are used across calls.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Data;
using Sage.IO;
using Sage.AOF;
using Sage.Diagnostics;
using Sage.Data.AOF;
using Sage.Business.ELNETIA;
using Interop.tsDataFolder;
using VelraZo.ApplicationAccessor;

namespace Sage.ELNETIA.PJMoveJobsBusiness
{
	/// <summary>
	/// Holds no per-call state; every method reads the move description from the working set or
	/// from its arguments, so callers must put "IMoveData" into the set before calling most public
	/// members.
	/// </summary>
	public static class Utilities
	{
		#region Constants

		/// <summary>
		/// The control file is always copied together with its matching PVData folder by
		/// CopyFileAndFolderFromSourceToDestination.
		/// </summary>
		private const string CTL_FILE_NAME = "ts.ctl";
		private const string CTL_FOLDER_NAME = @"PVData\ts_ctl";
		
		/// <summary>
		/// The ABM and SBM files are copied only when moving from a current folder into an archive
		/// folder, and are locked before PJ files are prepared.
		/// </summary>
		public const string ABM_FILE_NAME = "master.ABM";
		private const string ABM_FOLDER_NAME = @"PVData\master_ABM";
		public const string SBM_FILE_NAME = "master.SBM";
		private const string SBM_FOLDER_NAME = @"PVData\master_SBM";

		private const int JOB_CUSTOM_FIELD = 16;
		private const int COST_CODE_CUSTOM_FIELD = 18;
		private const int CONTRACT_SECTIONS_CUSTOM_FIELD = 303;
		private const int CONTRACT_ITEM_CUSTOM_FIELD = 304;
		/// <summary>
		/// AreCustomLogsTheSame compares tables JobCustomLogTable1 through JobCustomLogTable20,
		/// inclusive.
		/// </summary>
		private const int NUMBEROFCUSTOMLOGTABLES = 20;

		#endregion

		#region Static Fields

		/// <summary>
		/// One shared instance reads and writes the company name, company id and data folder
		/// description of the destination control file.
		/// </summary>
		private static DataFolderClass dataFolderClass = new DataFolderClass();
		/// <summary>
		/// Keys are FileTypeToCreate names; FileLocation and the file openers look up the on-disk
		/// file name here, so every enum value needs an entry or the lookup returns null.
		/// </summary>
		private static StringDictionary pjFilesToCreateDict = new StringDictionary();

		#endregion

		#region Enumerations

		/// <summary>
		/// Preparation requires the source and destination to be of opposite types.
		/// </summary>
		public enum FolderType { CURRENT, ARCHIVE };

		/// <summary>
		/// Each name is also the key passed to GetDataFileLocation and the suffix of the matching
		/// "Create" command in CreateFile.
		/// </summary>
		private enum FileTypeToCreate { PJM, PJD, PJV, PJC, PJL, PJF };

		#endregion

		#region Constructor(s)

		/// <summary>
		/// Runs once before first use; a StringDictionary stores keys in lower case, so lookups by
		/// enum name match regardless of case.
		/// </summary>
		static Utilities()
		{
			pjFilesToCreateDict.Add(FileTypeToCreate.PJM.ToString(), "MASTER.PJM");
			pjFilesToCreateDict.Add(FileTypeToCreate.PJD.ToString(), "document.pjd");
			pjFilesToCreateDict.Add(FileTypeToCreate.PJV.ToString(), "view.PJV");
			pjFilesToCreateDict.Add(FileTypeToCreate.PJC.ToString(), "correspondence.PJC");
			pjFilesToCreateDict.Add(FileTypeToCreate.PJL.ToString(), "LOG.PJL");
			pjFilesToCreateDict.Add(FileTypeToCreate.PJF.ToString(), "FieldReports.pjf");
		}

		#endregion
		
		#region Preparation Methods

		/// <summary>
		/// Reads the SARCHIV flag from the first row of the source PJM_Settings table; an empty
		/// table makes Rows[0] throw IndexOutOfRangeException.
		/// </summary>
		public static FolderType GetSourceFolderType(WorkingSet ws)
		{
			ValidateWorkingSet(ws);

			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			DataAccessor sourceDAOSetting = new DataAccessor(pjMoveData.Source);
			if ((bool)sourceDAOSetting.GetDataTable("ELNETIA_PJ_DbCommands", "PJM_Settings", ws).Rows[0]["SARCHIV"])
			{
				return FolderType.ARCHIVE;
			}
			return FolderType.CURRENT;
		}

		/// <summary>
		/// A destination with no ts.ctl or no PJM file counts as an archive, so the settings are
		/// queried only once both exist; an empty folder is therefore always ARCHIVE and needs a
		/// CURRENT source.
		/// </summary>
		public static FolderType GetDestinationFolderType(WorkingSet ws)
		{
			ValidateWorkingSet(ws);

			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			DataAccessor destDAOSetting = new DataAccessor(pjMoveData.Destination);
			if (!Ts_ctlExistInDestination(pjMoveData))
			{
				return FolderType.ARCHIVE;
			}
			if (!FileExist(pjMoveData.Destination, FileTypeToCreate.PJM))
			{
				return FolderType.ARCHIVE;
			}
			if ((bool)destDAOSetting.GetDataTable("ELNETIA_PJ_DbCommands", "PJM_Settings", ws).Rows[0]["SARCHIV"])
			{
				return FolderType.ARCHIVE;
			}
			return FolderType.CURRENT;
		}

		/// <summary>
		/// Prepare the destination folder for the process by copying files from
		/// source to destination when needed and validating access rights, file
		/// accessibility, custom field consistency, and custom log consistency.
		/// </summary>
		public static void PrepareDestinationFolder(WorkingSet ws)
		{
			// The folder types are taken before PrepareTSCtlFile runs, so they reflect the
			// destination as it was before any copying.
			ValidateWorkingSet(ws);
			try
			{
				// Check source and destination folder type
				FolderType sourceFolderType = GetSourceFolderType(ws);
				FolderType destinationFolderType = GetDestinationFolderType(ws);
				// Both folders can not be the same type
				if (sourceFolderType == destinationFolderType)
				{
					// This exception is thrown inside the try, so the general catch below wraps it
					// in MoveJobsPreprocessingException.
					throw new ArgumentException("Source folder and Destination folder can not both be Archive or both be Current");
				}
				// Prepare ts.ctl file
				PrepareTSCtlFile(ws, sourceFolderType, destinationFolderType);

				// Check access rights and file accessibilty prior to preparing AB files
				PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
				// The opener targets the destination folder; the same instance is reused for both
				// lock checks, which add and remove files in its list.
				PervasiveFileOpener pjFileOpener = new PervasiveFileOpener(pjMoveData.DestinationFolderPath, pjMoveData.UserName, pjMoveData.Password, false);

				// A/B files are checked in optional mode with a test lock before PrepareABFiles
				// may overwrite them.
				if (pjFileOpener != null &&
					!AreABFilesAccessible(ws, ref pjFileOpener, false, true /*Test Locking*/))
				{
					throw new MoveJobsPJFilesAccessibilityException(pjFileOpener);
				}

				// Prepare A/B Files
				PrepareABFiles(ws, sourceFolderType, destinationFolderType);
				// Prepare PJ files
				PreparePJFiles(ws, destinationFolderType);

				// Check if we have all the required locks for the files in the destination directory.
				if (pjFileOpener != null &&
					AreMoveJobsFilesAccessible(ws, ref pjFileOpener, true) == false)
				{
					// The second check needs the PJ files created just above, so it must come
					// after PreparePJFiles.
					throw new MoveJobsPJFilesAccessibilityException(pjFileOpener);
				}

				// Validate that custom fields are the same between source and destination
				if (AreCustomFieldsTheSame(ws) == false)
				{
					throw new MoveJobsCustomFieldsException("Custom fields in the source and destination folders are not the same");
				}
				// Validate that custom log are the same between source and destination
				if (AreCustomLogsTheSame(ws) == false)
				{
					throw new MoveJobsCustomLogsException("Custom logs in the source and destination folders are not the same");
				}
			}
			catch (MoveJobsCustomFieldsException)
			{
				// The three specific exceptions are rethrown unchanged so callers can tell them
				// apart; anything else becomes MoveJobsPreprocessingException with the original as
				// inner exception.
				throw;
			}
			catch (MoveJobsCustomLogsException)
			{
				throw;
			}
			catch (MoveJobsPJFilesAccessibilityException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new MoveJobsPreprocessingException("Failed to prepare the destination folder for moving jobs", ex);
			}
			finally
			{
				// Runs on success and on failure, reopening the source PJM file.
				ResetSourceConnection(ws);
			}
		}

		/// <summary>
		/// With no ts.ctl in the destination, copies it and applies an optional
		/// "DataFolderDescription" from the set. For a current-to-archive move onto an existing
		/// folder, it saves company name, description and FileLocations, overwrites the control
		/// file from the source, then writes them back. An archive-to-current move onto an existing
		/// ts.ctl changes nothing.
		/// </summary>
		private static void PrepareTSCtlFile(WorkingSet ws, FolderType sourceFolderType, FolderType destinationFolderType)
		{
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			if (!Ts_ctlExistInDestination(pjMoveData))
			{
				CopyFileAndFolderFromSourceToDestination(pjMoveData.SourceFolderPath, pjMoveData.DestinationFolderPath, CTL_FILE_NAME, CTL_FOLDER_NAME);
				if (ws.Contains("DataFolderDescription"))
				{
					dataFolderClass.SetDataFolderDescription(pjMoveData.DestinationFolderPath, (string)ws.GetValue("DataFolderDescription"));
				}
			}
			else if (sourceFolderType == FolderType.CURRENT && destinationFolderType == FolderType.ARCHIVE)
			{
				string companyName = dataFolderClass.GetCompanyName(pjMoveData.DestinationFolderPath);
				string dataFolderDescription = dataFolderClass.GetDataFolderDescription(pjMoveData.DestinationFolderPath);
				DataTable fileLocations = GetDestFileLocations(ws);

				// Everything read above must be captured before this copy, because the copy
				// replaces the destination control file and its folder.
				CopyFileAndFolderFromSourceToDestination(pjMoveData.SourceFolderPath, pjMoveData.DestinationFolderPath, CTL_FILE_NAME, CTL_FOLDER_NAME);

				dataFolderClass.SetDataFolderDescription(pjMoveData.DestinationFolderPath, dataFolderDescription);
				string companyId;
				// The company id is read from the freshly copied control file and used to reapply
				// the saved company name.
				dataFolderClass.GetCompanyId(pjMoveData.DestinationFolderPath, out companyId);
				dataFolderClass.SetCompanyName(pjMoveData.DestinationFolderPath, companyName, companyId);

				SetDestFileLocations(ws, fileLocations);
			}
		}

		/// <summary>
		/// Copies both A/B files and their folders, overwriting the destination ones, only for a
		/// current-to-archive move.
		/// </summary>
		private static void PrepareABFiles(WorkingSet ws, FolderType sourceFolderType, FolderType destinationFolderType)
		{
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			if (sourceFolderType == FolderType.CURRENT && destinationFolderType == FolderType.ARCHIVE)
			{
				CopyFileAndFolderFromSourceToDestination(pjMoveData.SourceFolderPath, pjMoveData.DestinationFolderPath, ABM_FILE_NAME, ABM_FOLDER_NAME);
				CopyFileAndFolderFromSourceToDestination(pjMoveData.SourceFolderPath, pjMoveData.DestinationFolderPath, SBM_FILE_NAME, SBM_FOLDER_NAME);
			}
		}

		/// <summary>
		/// The PJM file is created only for an archive destination that lacks it, and its settings
		/// are then seeded from the source; every other PJ file is created whenever the destination
		/// lacks it and the source has it.
		/// </summary>
		private static void PreparePJFiles(WorkingSet ws, FolderType destinationFolderType)
		{
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			// PJM file
			if (destinationFolderType == FolderType.ARCHIVE && !FileExist(pjMoveData.Destination, FileTypeToCreate.PJM))
			{
				//  We are doing an initialization
				CreateFileInDestinationIfInSource(ws, FileTypeToCreate.PJM);
				// We are moving from Current to Archive for the first time
				CopyPJMRecords(ws);
			}
			// PJD file
			CreateFileInDestinationIfInSource(ws, FileTypeToCreate.PJD);
			// PJV file
			CreateFileInDestinationIfInSource(ws, FileTypeToCreate.PJV);
			// PJC file
			CreateFileInDestinationIfInSource(ws, FileTypeToCreate.PJC);
			// PJL file
			CreateFileInDestinationIfInSource(ws, FileTypeToCreate.PJL);
			// PJF file
			CreateFileInDestinationIfInSource(ws, FileTypeToCreate.PJF);
		}

		/// <summary>
		/// Nothing is created when the destination already has the file or the source lacks it;
		/// existence is resolved through each connection's file locations.
		/// </summary>
		private static void CreateFileInDestinationIfInSource(WorkingSet ws, FileTypeToCreate type)
		{
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			if (!FileExist(pjMoveData.Destination, type) && FileExist(pjMoveData.Source, type))
			{
				CreateFile(type, ws);
			}
		}

		/// <summary>
		/// Validate that all the sections defined by the 2XXX custom fields
		/// are the same for the source and the destination.
		/// </summary>
		public static bool ValidateSections(WorkingSet ws)
		{
			// Compares the job and cost code sections, then the two contract sections only if "CN"
			// is installed, stopping at the first mismatch; a destination without ts.ctl passes.
			ValidateWorkingSet(ws);
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			if (!Ts_ctlExistInDestination(pjMoveData))
			{
				// We do not need to worry about Sections if we are copying to
				// destination for the first time.
				return true;
			}
			if (!ValidateASection(pjMoveData, JOB_CUSTOM_FIELD))
			{
				return false;
			}
			if (!ValidateASection(pjMoveData, COST_CODE_CUSTOM_FIELD))
			{
				return false;
			}
			if (ApplicationAccessor.IsApplicationInstalled("CN"))
			{
				if (!ValidateASection(pjMoveData, CONTRACT_SECTIONS_CUSTOM_FIELD))
				{
					return false;
				}
				if (!ValidateASection(pjMoveData, CONTRACT_ITEM_CUSTOM_FIELD))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Runs the same "Sections" query on both sides with a new WorkingSet holding only the
		/// code. Rows are compared by position and each cell as a string, so order matters and a
		/// DBNull matches an empty string, since both give "". Columns are counted from the source
		/// table.
		/// </summary>
		private static bool ValidateASection(PJJobsMoveData pjMoveData, int sectionNumber)
		{
			DataAccessor source = new DataAccessor(pjMoveData.Source);
			DataAccessor destination = new DataAccessor(pjMoveData.Destination);
			WorkingSet ws = new WorkingSet();
			ws.AddValue("@code", sectionNumber);
			DataTable sourceSection = source.GetDataTable("ELNETIA_PJ_DbCommands", "Sections", ws);
			DataTable destinationSection = destination.GetDataTable("ELNETIA_PJ_DbCommands", "Sections", ws);
			if (sourceSection.Rows.Count != destinationSection.Rows.Count)
			{
				return false;
			}
			for (int row = 0; row < sourceSection.Rows.Count; row++)
			{
				for (int col = 0; col < sourceSection.Columns.Count; col++)
				{
					if (!sourceSection.Rows[row][col].ToString().Equals(destinationSection.Rows[row][col].ToString()))
					{
						return false;
					}
				}
			}
			return true;
		}

		#endregion

		#region Helper Methods for File Locations

		/// <summary>
		/// The returned table is held in memory while the control file is replaced, then passed to
		/// SetDestFileLocations.
		/// </summary>
		private static DataTable GetDestFileLocations(WorkingSet ws)
		{
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			DataAccessor destinationAccessor = new DataAccessor(pjMoveData.Destination);
			return destinationAccessor.GetDataTable("ELNETIA_PJ_DbCommands", "FileLocations", ws);
		}

		/// <summary>
		/// First deletes every current row and commits, then imports the saved rows and commits
		/// again. ImportRow keeps the saved rows' state, so SetAdded marks them for insertion;
		/// SetAdded requires rows in the Unchanged state.
		/// </summary>
		private static void SetDestFileLocations(WorkingSet ws, DataTable originalTable)
		{
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			DataAccessor destinationAccessor = new DataAccessor(pjMoveData.Destination);
			DataTable table = destinationAccessor.GetDataTable("ELNETIA_PJ_DbCommands", "FileLocations", ws);
			foreach (DataRow row in table.Rows)
			{
				row.Delete();
			}
			destinationAccessor.UpdateFromDataTable("ELNETIA_PJ_DbCommands", "FileLocations", table, ws);
			foreach (DataRow row in originalTable.Rows)
			{
				table.ImportRow(row);
			}
			foreach (DataRow row in table.Rows)
			{
				row.SetAdded();
			}
			destinationAccessor.UpdateFromDataTable("ELNETIA_PJ_DbCommands", "FileLocations", table, ws);
		}

		/// <summary>
		/// Check to see if any PJ FileLocations have non-blank alternates
		/// used in Source
		/// </summary>
		/// <param name="ws"></param>
		/// <returns></returns>
		public static bool AreThereAlternatePJFileLocationsInSource(WorkingSet ws)
		{
			ValidateWorkingSet(ws);
			// The source side is always queried, unlike the destination check, which first needs
			// ts.ctl.
			return AreThereAlternatePJFileLocationsInConnection(ws, true);
		}

		/// <summary>
		/// Check to see if any PJ FileLocations have non-blank alternates
		/// used in Destination
		/// </summary>
		/// <param name="ws"></param>
		/// <returns></returns>
		public static bool AreThereAlternatePJFileLocationsInDestination(WorkingSet ws)
		{
			ValidateWorkingSet(ws);
			// A destination with no control file has no file locations to check, so it reports
			// none.
			if (!Ts_ctlExistInDestination((PJJobsMoveData)ws.GetValue("IMoveData")))
			{
				return false;
			}
			return AreThereAlternatePJFileLocationsInConnection(ws, false);
		}

		/// <summary>
		/// Check to see if any PJ FileLocations have non-blank alternates used in
		/// Source or Destination
		/// </summary>
		/// <remarks>
		/// In this version we check prefixes of PJC, PJD, PJF, PJL, PJM FileLocations,
		/// though not the stand alone PJE or PJV FileLocations.
		/// </remarks>
		/// <param name="ws"></param>
		/// <param name="source"></param>
		/// <returns></returns>
		private static bool AreThereAlternatePJFileLocationsInConnection(WorkingSet ws, bool source)
		{
			StringCollection coll = new StringCollection();
			coll.AddRange(new string[] { "PJC", "PJD", "PJF", "PJL", "PJM" });
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			DataAccessor da;
			if (source)
			{
				da = new DataAccessor(pjMoveData.Source);
			}
			else
			{
				da = new DataAccessor(pjMoveData.Destination);
			}
			DataTable fileLocationsModTable = da.GetDataTable("ELNETIA_PJ_DbCommands", "FileLocations", ws);
			foreach (DataRow row in fileLocationsModTable.Rows)
			{
				if (coll.Contains(row["FILEABR"].ToString()) &&
					row["DATAPTH"].ToString().Length > 0)
				{
					return true;
				}
			}
			return false;
		}

		#endregion

		#region Pervasive File Methods

		/// <summary>
		/// Copies row 0 of PJM_Settings and PJM_Processing column by column by position, so both
		/// sides need the same column order and at least one row. SARCHIV is then forced to 1 so
		/// later checks see the destination as an archive. KeyFactory rows are imported from the
		/// source.
		/// </summary>
		private static void CopyPJMRecords(WorkingSet ws)
		{
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			DataAccessor destinationDataAccessor = new DataAccessor(pjMoveData.Destination);
			DataAccessor sourceDataAccessor = new DataAccessor(pjMoveData.Source);
			//
			//	Copy PJM_Settings over
			//
			DataTable destinationSettingTable = destinationDataAccessor.GetDataTable("ELNETIA_PJ_DbCommands", "PJM_Settings", ws);
			DataTable sourceSettingTable = sourceDataAccessor.GetDataTable("ELNETIA_PJ_DbCommands", "PJM_Settings", ws);
			for (int i = 0; i < destinationSettingTable.Columns.Count; i++)
			{
				destinationSettingTable.Rows[0][i] = sourceSettingTable.Rows[0][i];
			}
			// Setting the flag after the copy means the source's own SARCHIV value never survives
			// into the destination.
			destinationSettingTable.Rows[0]["SARCHIV"] = 1;
			destinationDataAccessor.UpdateFromDataTable("ELNETIA_PJ_DbCommands", "PJM_Settings", destinationSettingTable, ws);
			//
			//	Copy PJM_Processing over
			//
			DataTable destinationProcessingTable = destinationDataAccessor.GetDataTable("ELNETIA_PJ_DbCommands", "PJM_Processing", ws);
			DataTable sourceProcessingTable = sourceDataAccessor.GetDataTable("ELNETIA_PJ_DbCommands", "PJM_Processing", ws);
			for (int i = 0; i < destinationProcessingTable.Columns.Count; i++)
			{
				destinationProcessingTable.Rows[0][i] = sourceProcessingTable.Rows[0][i];
			}
			destinationDataAccessor.UpdateFromDataTable("ELNETIA_PJ_DbCommands", "PJM_Processing", destinationProcessingTable, ws);
			//
			//	Copy KeyFactory over
			//
			DataTable destinationKeyFactoryTable = destinationDataAccessor.GetDataTable("ELNETIA_PJ_DbCommands", "PJM_KeyFactory", ws);
			DataTable sourceKeyFactoryTable = sourceDataAccessor.GetDataTable("ELNETIA_PJ_DbCommands", "PJM_KeyFactory", ws);
			foreach (DataRow row in sourceKeyFactoryTable.Rows)
			{
				destinationKeyFactoryTable.ImportRow(row);
			}
			// Every row in the destination table is marked added, including any it held before the
			// import.
			foreach (DataRow row in destinationKeyFactoryTable.Rows)
			{
				row.SetAdded();
			}
			destinationDataAccessor.UpdateFromDataTable("ELNETIA_PJ_DbCommands", "PJM_KeyFactory", destinationKeyFactoryTable, ws);
		}

		/// <summary>
		/// The file is copied first with overwrite on; if that throws, the folder is not copied.
		/// </summary>
		private static void CopyFileAndFolderFromSourceToDestination(string sourceFolder, string destinationFolder, string fileName, string folderName)
		{
			string sourceFile = Path.Combine(sourceFolder, fileName);
			string destinationFile = Path.Combine(destinationFolder, fileName);
			string source = Path.Combine(sourceFolder, folderName);
			string destination = Path.Combine(destinationFolder, folderName);
			File.Copy(sourceFile, destinationFile, true);
			PathUtils.CopyDirectory(source, destination, true);
		}

		/// <summary>
		/// Runs the create command matching the type against the destination connection; the
		/// default branch is reached only for a value outside the enum.
		/// </summary>
		private static void CreateFile(FileTypeToCreate type, WorkingSet ws)
		{
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			DataAccessor destinationDataAccessor = new DataAccessor(pjMoveData.Destination);
			string commandName = string.Empty;
			switch (type)
			{
				case FileTypeToCreate.PJM :
					commandName = "CreatePJM";
					break;
				case FileTypeToCreate.PJD :
					commandName = "CreatePJD";
					break;
				case FileTypeToCreate.PJV :
					commandName = "CreatePJV";
					break;
				case FileTypeToCreate.PJC :
					commandName = "CreatePJC";
					break;
				case FileTypeToCreate.PJL :
					commandName = "CreatePJL";
					break;
				case FileTypeToCreate.PJF :
					commandName = "CreatePJF";
					break;
				default :
					throw new ArgumentException(type.ToString() + " is not a supported file type to create", "ws");
			}
			destinationDataAccessor.ExecuteNonQueryCommand("ELNETIA_PJ_DbCommands", commandName, ws);
		}

		/// <summary>
		/// Checks the folder root directly, not a configured file location, so an alternate
		/// location for ts.ctl is not considered.
		/// </summary>
		public static bool Ts_ctlExistInDestination(PJJobsMoveData pjMoveData)
		{
			return FileExistInDestination(pjMoveData, CTL_FILE_NAME);
		}

		public static bool ABM_ExistInDestination(PJJobsMoveData pjMoveData)
		{
			return FileExistInDestination(pjMoveData, ABM_FILE_NAME);
		}

		/// <summary>
		/// Throws through ArgumentValidator when the move data is null; FileInfo.Exists returns
		/// false for a directory of that name.
		/// </summary>
		private static bool FileExistInDestination(PJJobsMoveData pjMoveData, string fileName)
		{
			ArgumentValidator.ValidateNonNullReference(pjMoveData, "Parameter : pjMoveData", "FileExistInDestination");
			return new FileInfo(Path.Combine(pjMoveData.DestinationFolderPath, fileName)).Exists;
		}

		private static bool FileExist(IConnectionInfo folderConnection, FileTypeToCreate fileType)
		{
			return new FileInfo(FileLocation(folderConnection, fileType)).Exists;
		}

		/// <summary>
		/// Joins the connection's configured data location for the type with the dictionary's file
		/// name, e.g. the PJM location plus "MASTER.PJM", so alternate locations are honoured.
		/// </summary>
		private static string FileLocation(IConnectionInfo folderConnection, FileTypeToCreate fileType)
		{
			return Path.Combine(new FileLocationServices(folderConnection).GetDataFileLocation(fileType.ToString()), pjFilesToCreateDict[fileType.ToString()]);
		}

		/// <summary>
		/// Every public entry point except IsPervasiveOnDestination calls this before reading
		/// "IMoveData".
		/// </summary>
		private static void ValidateWorkingSet(WorkingSet ws)
		{
			ArgumentValidator.ValidateNonNullReference(ws, "Parameter : ws", "ValidateWorkingSet");
			if (!ws.Contains("IMoveData"))
			{
				throw new ArgumentException("Working set does not contain IMoveData", "ws");
			}
		}

		#endregion

		#region Custom Fields

		/// <summary>
		/// Passes when the destination has no ts.ctl or no PJM file, since nothing exists to
		/// conflict. The job schema is always compared; the four document schemas are compared only
		/// when both sides have a PJD file.
		/// </summary>
		public static bool AreCustomFieldsTheSame(WorkingSet ws)
		{
			ValidateWorkingSet(ws);
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			if (!Ts_ctlExistInDestination(pjMoveData))
			{
				return true;
			}
			if (!FileExist(pjMoveData.Destination, FileTypeToCreate.PJM))
			{
				return true;
			}
			if (!AreSchemasTheSame(ws, "JobCustomFieldsSchema"))
			{
				return false;
			}
			if (FileExist(pjMoveData.Destination, FileTypeToCreate.PJD) &&
				FileExist(pjMoveData.Source, FileTypeToCreate.PJD))
			{
				if (!AreSchemasTheSame(ws, "MeetingMinutesCustomFieldsSchema"))
				{
					return false;
				}
				if (!AreSchemasTheSame(ws, "RFICustomFieldsSchema"))
				{
					return false;
				}
				if (!AreSchemasTheSame(ws, "SubmittalCustomFieldsSchema"))
				{
					return false;
				}
				if (!AreSchemasTheSame(ws, "TransmittalCustomFieldsSchema"))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Compares only column count and names, not types or order. For example, destination {A,B}
		/// and source {B,A} match, while destination {A,B} and source {A,C} do not.
		/// </summary>
		private static bool AreSchemasTheSame(WorkingSet ws, string storedProcudure)
		{
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			DataAccessor destinationDataAccessor = new DataAccessor(pjMoveData.Destination);
			DataAccessor sourceDataAccessor = new DataAccessor(pjMoveData.Source);
			DataTable destinationTable = destinationDataAccessor.GetDataTable("ELNETIA_PJ_DbCommands", storedProcudure, ws);
			DataTable sourceTable = sourceDataAccessor.GetDataTable("ELNETIA_PJ_DbCommands", storedProcudure, ws);
			if (destinationTable.Columns.Count != sourceTable.Columns.Count)
			{
				return false;
			}
			foreach (DataColumn column in destinationTable.Columns)
			{
				if (!sourceTable.Columns.Contains(column.ColumnName))
				{
					return false;
				}
			}
			return true;
		}

		#endregion Custom Fields

		#region Custom Logs

		/// <summary>
		/// Skipped when the destination lacks ts.ctl or a PJL file. A DataException on a
		/// destination table returns false, but one on the source side propagates, and the first
		/// mismatching table stops the loop.
		/// </summary>
		public static bool AreCustomLogsTheSame(WorkingSet ws)
		{
			ValidateWorkingSet(ws);
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			if (!Ts_ctlExistInDestination(pjMoveData))
			{
				return true;
			}
			if (!FileExist(pjMoveData.Destination, FileTypeToCreate.PJL))
			{
				return true;
			}
			DataAccessor destinationDataAccessor = new DataAccessor(pjMoveData.Destination);
			DataAccessor sourceDataAccessor = new DataAccessor(pjMoveData.Source);
			DataTable destinationTable = null;
			DataTable sourceTable = null;
			for (int i = 1; i <= NUMBEROFCUSTOMLOGTABLES; i++)
			{
				string storedProcudure = "JobCustomLogTable" + i.ToString();
				sourceTable = sourceDataAccessor.GetDataTable("ELNETIA_PJ_DbCommands", storedProcudure, ws);
				try
				{
					destinationTable = destinationDataAccessor.GetDataTable("ELNETIA_PJ_DbCommands", storedProcudure, ws);
				}
				catch (DataException)
				{
					return false;
				}
				if (destinationTable.Columns.Count != sourceTable.Columns.Count)
				{
					return false;
				}
				foreach (DataColumn column in destinationTable.Columns)
				{
					if (!sourceTable.Columns.Contains(column.ColumnName))
					{
						return false;
					}
				}
			}
			return true;
		}

		#endregion Custom Logs

		#region File Accessibility

		/// <summary>
		/// Puts the opener in test-lock or exclusive mode, adds both A/B files, and checks them as
		/// required or optional. On success the files are removed so the opener can be reused; on
		/// failure they stay listed. A destination without ts.ctl passes with no check.
		/// </summary>
		public static bool AreABFilesAccessible(WorkingSet ws, ref PervasiveFileOpener pjFileOpener, bool bRequired_ABM_SBM_Files, bool bTestLock)
		{
			ArgumentValidator.ValidateNonNullReference(pjFileOpener, "pjFileOpener", "Utilities.AreABFilesAccessible");
			ValidateWorkingSet(ws);

			if (!Ts_ctlExistInDestination((PJJobsMoveData)ws.GetValue("IMoveData")))
			{
				return true;
			}

			if (pjFileOpener != null)
			{
				/*
				 * Required exclusive lock on A/B files for Move Jobs
				 * or at least a test lock when doing Pervasive database upgrade
				 */
				pjFileOpener.SetExclusiveSharedFileMode(bTestLock);
				pjFileOpener.AddDataFileToFileList(ABM_FILE_NAME);
				pjFileOpener.AddDataFileToFileList(SBM_FILE_NAME);

				bool bSuccess = bRequired_ABM_SBM_Files ?	pjFileOpener.EnsureFileListAccessibility() : 
															pjFileOpener.EnsureOptionalFileListAccessibility();

				if (bSuccess)
				{
					// Remove all the files from FileList to refresh for next time
					pjFileOpener.RemoveDataFileFromFileList(ABM_FILE_NAME);
					pjFileOpener.RemoveDataFileFromFileList(SBM_FILE_NAME);
					return true;
				}
				return false;
			}
		 
			return false;
		}

		/// <summary>
		/// Checks A/B files first without test lock, then PJM and PJD in exclusive mode. When
		/// required, PJM and PJD must pass on their own and are then removed. Otherwise they stay
		/// listed and are checked with PJC, PJF and PJL in the final optional check, whose result
		/// is returned.
		/// </summary>
		public static bool AreMoveJobsFilesAccessible(WorkingSet ws, ref PervasiveFileOpener pjFileOpener, bool bRequired_PJM_PJD_ABM_SBM_Files)
		{
			ArgumentValidator.ValidateNonNullReference(pjFileOpener, "pjFileOpener", "Utilities.AreMoveJobsFilesAccessible");
			ValidateWorkingSet(ws);

			if (!Ts_ctlExistInDestination((PJJobsMoveData)ws.GetValue("IMoveData")))
			{
				return true;
			}

			if (pjFileOpener != null)
			{
				// To be prepared to Move Jobs we need exclusive lock on PJM, PJD, ABM, SBM files
				if (AreABFilesAccessible(ws, ref pjFileOpener, bRequired_PJM_PJD_ABM_SBM_Files, false))
				{
					pjFileOpener.SetExclusiveSharedFileMode(true);
					pjFileOpener.AddDataFileToFileList(pjFilesToCreateDict[FileTypeToCreate.PJM.ToString()]);
					pjFileOpener.AddDataFileToFileList(pjFilesToCreateDict[FileTypeToCreate.PJD.ToString()]);

					if (bRequired_PJM_PJD_ABM_SBM_Files)
					{
						if (pjFileOpener.EnsureFileListAccessibility())
						{
							// Remove all the files from FileList to refresh for next time
							pjFileOpener.RemoveDataFileFromFileList(pjFilesToCreateDict[FileTypeToCreate.PJM.ToString()]);
							pjFileOpener.RemoveDataFileFromFileList(pjFilesToCreateDict[FileTypeToCreate.PJD.ToString()]);
						}
						else
						{
							return false;
						}
					}

					pjFileOpener.AddDataFileToFileList(pjFilesToCreateDict[FileTypeToCreate.PJC.ToString()]);
					pjFileOpener.AddDataFileToFileList(pjFilesToCreateDict[FileTypeToCreate.PJF.ToString()]);
					pjFileOpener.AddDataFileToFileList(pjFilesToCreateDict[FileTypeToCreate.PJL.ToString()]);
					
					if (pjFileOpener.EnsureOptionalFileListAccessibility())
					{
						return true;
					}
				}
				else
				{
					return false;
				}
			}
			return false;
		}

		#endregion

		#region Access Rights
		/// <summary>
		/// Make sure that current user has access rights to the directory.
		/// </summary>
		/// <param name="path"></param>
		/// <returns>true if it has access rights</returns>
		public static bool DoesUserHaveAccessRights(string path)
		{
			ArgumentValidator.ValidateNonEmptyString(path, "path", "PathUtils.DoesUserHaveAccessRights");
			try
			{
				// Does it exist?
				DirectoryInfo dirInfo = new DirectoryInfo(path);
				if (!dirInfo.Exists)
				{
					throw new ArgumentException("Directory " + path + " does not exist");
				}

				// Can we create a folder in it?
				DirectoryInfo tempDir = dirInfo.CreateSubdirectory(Path.GetRandomFileName());

				// Can we create a file in the new sub folder?
				FileInfo fileInfo = new FileInfo(Path.Combine(tempDir.FullName, "test.tmp"));
				fileInfo.Open(FileMode.Create, FileAccess.ReadWrite).Close();

				// Cleanup...
				tempDir.Delete(true);
			}
			catch (System.Security.SecurityException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
			return true;
		}
		#endregion Access Rights

		#region PV Version
		/// <summary>
		/// This method was developed to check if Pervasive is used as database.
		/// </summary>
		/// <param name="ws"></param>
		/// <returns></returns>
		public static bool IsPervasiveOnDestination(WorkingSet ws)
		{
			bool ctlExistsAtSource = false;
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");
			if (!Ts_ctlExistInDestination(pjMoveData))
			{
				ctlExistsAtSource = true;
				CopyFileAndFolderFromSourceToDestination(pjMoveData.SourceFolderPath, pjMoveData.DestinationFolderPath, CTL_FILE_NAME, CTL_FOLDER_NAME);
			}


			try
			{
				dataFolderClass.ControlFileRequiresUpgrade(pjMoveData.DestinationFolderPath);
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				if (ex.Message.Contains("TS 2695"))
				{
					return false;
				}
				else
				{
					throw;
				}
			}
			finally
			{
				// Runs before either return and removes only what was copied here. The final
				// PVData delete is non-recursive, and any error during removal is swallowed.
				if (ctlExistsAtSource && Ts_ctlExistInDestination(pjMoveData))
				{
					try
					{
						FileInfo fi = new FileInfo(Path.Combine(pjMoveData.DestinationFolderPath, CTL_FILE_NAME));
						fi.Delete();
						DirectoryInfo di = new DirectoryInfo(Path.Combine(pjMoveData.DestinationFolderPath, CTL_FOLDER_NAME));
						di.Delete(true);
						DirectoryInfo pvDataFolder = new DirectoryInfo(Path.Combine(pjMoveData.DestinationFolderPath, "PVData"));
						pvDataFolder.Delete();
					}
					catch
					{
						//swallow the exception
					}
				}
			}
	
			return true;
		}
		#endregion PV Version

		#region ResetMoveData

		/// <summary>
		/// Called from the finally block of PrepareDestinationFolder. Builds a new opener on the
		/// source folder and calls EnsureSingleFileAccessibility on its PJM file; the result is not
		/// used.
		/// </summary>
		public static void ResetSourceConnection(WorkingSet ws)
		{
			ValidateWorkingSet(ws);
			PJJobsMoveData pjMoveData = (PJJobsMoveData)ws.GetValue("IMoveData");

			PervasiveFileOpener pjSourceOpenEarly = new PervasiveFileOpener(pjMoveData.SourceFolderPath, pjMoveData.UserName, pjMoveData.Password, false);
			pjSourceOpenEarly.EnsureSingleFileAccessibility(pjFilesToCreateDict[FileTypeToCreate.PJM.ToString()].ToString());

		}

		#endregion
	}
}
