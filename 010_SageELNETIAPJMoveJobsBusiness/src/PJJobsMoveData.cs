using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using Sage.Business.ELNETIA;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Connect;

namespace Sage.ELNETIA.PJMoveJobsBusiness {
	/// <summary>
	/// Describes one job move: what to copy, where from, where to, and how row IDs are rewritten on
	/// the way.
	/// </summary>
	public class PJJobsMoveData : IMoveData {
		private ELNETIASession _elnetiaSession;
		private AccountingConnectionInfo _destinationConnection;
		private AccountingConnectionInfo _sourceConnection;
		private DataTable _selectedJobs;
		private string _destinationDataFolderPath = string.Empty;
		private string _command = string.Empty;
		private string _relatedTable = string.Empty;

		#region IMoveData Members

		public string DestinationFolderPath {
			get => _destinationDataFolderPath;
			set => _destinationDataFolderPath = value;
		}

		public DataTable SelectedJobs {
			get => _selectedJobs;
			set => _selectedJobs = value;
		}

		public string SourceFolderPath {
			get { return Session.CompanyDataFolder; }
		}

		public string Password {
			get { return Session.Password; }
		}

		public string UserName {
			get { return Session.UserName; }
		}

		/// <summary>
		/// The session is created on first use and then reused, so the folder, user and password
		/// all come from one session.
		/// </summary>
		private ELNETIASession Session {
			get {
				if (_elnetiaSession is null)
					_elnetiaSession = ELNETIASessionFactory.GetELNETIASession();

				return _elnetiaSession;
			}
		}

		public string RelatedTable {
			get => _relatedTable;
			set => _relatedTable = value;
		}

		public string Command {
			get => _command;
			set => _command = value;
		}

		/// <summary>
		/// 	Builds the document based upon the selected items.
		/// </summary>
		public XmlDocument DatabaseInformation {
			get {
				if (RelatedTable == string.Empty) {
					// read xml data from the embedded resource file
					var outXML = new XmlDocument();
					// When no related table is chosen, the full embedded table map is returned
					// untouched.
					outXML.Load(GetType().Assembly.GetManifestResourceStream(GetType().Assembly.GetName().Name + ".PJJobsMove.xml"));

					return outXML;
				}

				var embeddedResource = GetType().Assembly.GetName().Name + ".PJJobsMove.xml";
				var reader = new XmlTextReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(embeddedResource));

				var document = new XmlDocument();
				document.Load(reader);

				var navigator = document.CreateNavigator();
				var part = new XmlNamespaceManager(navigator.NameTable);

				var relatedTableIDs = new ArrayList();

				// The two commitment change order tables are handled as a pair. Choosing either
				// one keeps both in the map.
				var contacts = false;
				const string TABLE_COMMITMENTCO_PJD_RECORD_24 = "CommitmentCO_PJD_Record_24";
				const string TABLE_COMMITMENTCODETAIL_PJD_RECORD_25 = "CommitmentCODetail_PJD_Record_25";
				if (RelatedTable.Equals(TABLE_COMMITMENTCO_PJD_RECORD_24) || RelatedTable.Equals(TABLE_COMMITMENTCODETAIL_PJD_RECORD_25))
					contacts = true;

				XPathNodeIterator nodeIterator = navigator.Select("//MoveData/Database/Tables/Table");

				var done = false;
				var restart = false;
				var relatedTable = RelatedTable;

				// Walks up from the chosen related table toward the root table TableID. Each table
				// that owns the current related table is recorded, and then the search restarts
				// looking for that owner. The loop ends only once TableID is reached, so a related
				// table with no path to the root never exits.
				while (!done) {
					if (restart) {
						nodeIterator = navigator.Select("//MoveData/Database/Tables/Table");
						restart = false;
					}

					if (nodeIterator?.MoveNext() == true) {
						XPathNodeIterator relatedTablesIterator = nodeIterator.Current.Select("./RelatedTables/RelatedTable");
						while (relatedTablesIterator.MoveNext()) {
							XPathNavigator current = relatedTablesIterator.Current;
							var relID = current.GetAttribute("ID", part.DefaultNamespace);

							// found the related table we are looking for
							if (relID.Equals(relatedTable)) {
								// Siblings of the matched entry are deleted from the document, so
								// each owner keeps only the branch that leads to the chosen table.
								if (!relatedTableIDs.Contains(relID))
									relatedTableIDs.Add(relID);

								restart = true;

								// accidently stumbled across one of these two, but need both (e-CO)
								var preceedingFound = false;
								XPathNodeIterator preceedingIterator;
								// Each pass takes the nearest remaining preceding sibling again
								// after the last one was deleted. It stops when none are left or,
								// for the change order pair, when the partner entry is reached.
								for (preceedingIterator = current.Select("./preceding-sibling::*"); preceedingIterator.Count > 0 && !preceedingFound; preceedingIterator = current.Select("./preceding-sibling::*")) {
									preceedingIterator.MoveNext();
									var id = preceedingIterator.Current.GetAttribute("ID", part.DefaultNamespace);
									if (contacts && (id.Equals(TABLE_COMMITMENTCO_PJD_RECORD_24) || id.Equals(TABLE_COMMITMENTCODETAIL_PJD_RECORD_25)))
										preceedingFound = true;
									else
										preceedingIterator.Current.DeleteSelf();
								}

								var followingFound = false;
								XPathNodeIterator followingIterator;
								for (followingIterator = current.Select("./following-sibling::*"); followingIterator.Count > 0 && !followingFound; followingIterator = current.Select("./following-sibling::*")) {
									followingIterator.MoveNext();
									var id = followingIterator.Current.GetAttribute("ID", part.DefaultNamespace);
									if (contacts && (id.Equals(TABLE_COMMITMENTCO_PJD_RECORD_24) || id.Equals(TABLE_COMMITMENTCODETAIL_PJD_RECORD_25)))
										followingFound = true;
									else
										followingIterator.Current.DeleteSelf();
								}

								// When the partner entry of the pair has not been recorded yet,
								// the search switches to it and rescans. That way both change
								// order tables end up in the kept branch.
								if (preceedingFound || followingFound) {
									if (!relatedTableIDs.Contains(TABLE_COMMITMENTCO_PJD_RECORD_24) || !relatedTableIDs.Contains(TABLE_COMMITMENTCODETAIL_PJD_RECORD_25)) {
										if (relatedTable.Equals(TABLE_COMMITMENTCO_PJD_RECORD_24))
											relatedTable = TABLE_COMMITMENTCODETAIL_PJD_RECORD_25;
										else if (relatedTable.Equals(TABLE_COMMITMENTCODETAIL_PJD_RECORD_25))
											relatedTable = TABLE_COMMITMENTCO_PJD_RECORD_24;
										preceedingFound = false;
										followingFound = false;
										break;
									}
								}

								// Moves up from RelatedTable to RelatedTables and then to the
								// owning Table element.
								current.MoveToParent();
								current.MoveToParent();

								var tableID = current.GetAttribute("ID", part.DefaultNamespace);
								if (tableID.Equals(TableID)) {
									if (!relatedTableIDs.Contains(TableID))
										relatedTableIDs.Add(TableID);

									done = true;
									break;
								} else {
									restart = true;
									relatedTable = tableID;
									break;
								}
							}
						}
					}
				}

				// Delete any tables that are not in the related tables tree (should only be root)
				nodeIterator = navigator.Select("//MoveData/Database/Tables/Table");

				// Drops every table element whose ID was not collected. The query is run again
				// after each deletion because the old iterator would be stale. The loop stops once
				// the count of tables matches the count of collected IDs.
				while (nodeIterator.Count > relatedTableIDs.Count && nodeIterator.MoveNext()) {
					var id = nodeIterator.Current.GetAttribute("ID", part.DefaultNamespace);
					if (!relatedTableIDs.Contains(id)) {
						nodeIterator.Current.DeleteSelf();
						nodeIterator = navigator.Select("//MoveData/Database/Tables/Table");
					}
				}

				// If not a commitment change order table, remove the selected table's related tables so the move will handle the data.
				if (!contacts) {
					var selectTable = $"//MoveData/Database/Tables/Table[@ID='{RelatedTable}']";
					nodeIterator = navigator.Select(selectTable);
					nodeIterator.MoveNext();

					var tableId = nodeIterator.Current.GetAttribute("ID", part.DefaultNamespace);

					XPathNodeIterator relatedTableNode = nodeIterator.Current.Select("./RelatedTables");
					if (relatedTableNode.Count == 1) {
						relatedTableNode.MoveNext();
						relatedTableNode.Current.DeleteSelf();
					}
				}

				// Closed only after editing, because the document was loaded from this reader.
				reader.Close();
				return document;
			}
		}

		public IConnectionInfo Destination {
			get {
				// A new connection is built whenever the destination path changes, so a stale
				// folder is never used.
				if (_destinationConnection is null || !_destinationConnection.Database.Equals(_destinationDataFolderPath)) {
					_destinationConnection = new AccountingConnectionInfo(_destinationDataFolderPath, Session.UserName, Session.Password);

					var licenses = new[] { "59DD626A-CA03-4fdc-8947-80792C5B8309" };
					_destinationConnection.ApplyLicenses(licenses);

					// Compatibility checking is turned on for the destination connection.
					_destinationConnection.SetFlag(ConnectionFlags.DoCompatibilityCheck, true);
				}

				return _destinationConnection;
			}
		}

		public string DestinationCommandType => "Both";

		public DataTable PrimaryTable => SelectedJobs;

		public IConnectionInfo Source {
			get {
				if (_sourceConnection is null)
					_sourceConnection = Session.CompanyDataFolderConnection;

				return _sourceConnection;
			}
		}

		public string SourceCommandType => "Both";

		/// <summary>
		/// This is the root table that the related-table walk stops at.
		/// </summary>
		public string TableID => "PJ_Job_PJM_Record_1";

		/// <summary>
		/// Duplicate rows in the destination are rejected and the move continues.
		/// </summary>
		public bool RejectDuplicateAndContinue => true;

		/// <summary>
		/// 	Adjusts the RowID to match the PJ RowID expectations. 
		/// 	Pervasive does not allow identity to change the last
		/// 	character sequentially so when our RowID is passed
		/// 	off to PJ in the RecordID for a PITx, it should
		/// 	replicate the TSRID in a way that it will be allowed.
		/// </summary>
		/// <param name="rowid_id"></param>
		/// <param name="row"></param>
		private void TransformRowID(string rowid_id, DataRow row) {
			// The try/catch only rethrows, so any exception reaches the caller unchanged.
			try {
				string rowid = row[rowid_id].ToString();

				// Only 36-character values are rewritten; any other length, including an empty
				// value, is left as it is.
				if (rowid.Length == 36) {
					char rowid_last_character = rowid[35];

					// Moves the last hex digit out of the hex range. Digits 0-9 become 'g'-'p',
					// and A-F or a-f both become 'q'-'v', so case is lost. For example '7' becomes
					// 'n' and 'c' becomes 's'. A last character outside hex is kept as it is.
					if ('0' <= rowid_last_character && rowid_last_character <= '9')
						rowid_last_character = (char)(rowid_last_character - 48 + 103);
					else if ('A' <= rowid_last_character && rowid_last_character <= 'F')
						rowid_last_character = (char)(rowid_last_character - 65 + 113);
					else if ('a' <= rowid_last_character && rowid_last_character <= 'f')
						rowid_last_character = (char)(rowid_last_character - 97 + 113);

					// Only the 36th character changes. The first 35 characters are kept, so the
					// rest of the ID still matches the source row.
					rowid = rowid.Substring(0, 35) + rowid_last_character;
					row[rowid_id] = rowid;
				}
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// 	Transform the JRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformJob(DataRow row) {
			TransformRowID("JRWID", row);
		}

		/// <summary>
		/// 	Transform the DRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformDocumentContact(DataRow row) {
			TransformRowID("DRWID", row);
		}

		/// <summary>
		/// 	Transform the FRRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformFieldReport(DataRow row) {
			TransformRowID("FRRWID", row);
		}

		/// <summary>
		/// 	Transform the EQRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformFieldReportEquipment(DataRow row) {
			TransformRowID("EQRWID", row);
		}

		/// <summary>
		/// 	Transform the EVRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformFieldReportEvent(DataRow row) {
			TransformRowID("EVRWID", row);
		}

		/// <summary>
		/// 	Transform the EXRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformFieldReportExtra(DataRow row) {
			TransformRowID("EXRWID", row);
		}

		/// <summary>
		/// 	Transform the JRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformFieldReportJournalEntry(DataRow row) {
			TransformRowID("JRWID", row);
		}

		/// <summary>
		/// 	Transform the LRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformFieldReportLabor(DataRow row) {
			TransformRowID("LRWID", row);
		}

		/// <summary>
		/// 	Transform the MTRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformFieldReportMaterial(DataRow row) {
			TransformRowID("MTRWID", row);
		}

		/// <summary>
		/// 	Transform the PRRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformFieldReportPayrollTime(DataRow row) {
			TransformRowID("PRRWID", row);
		}

		/// <summary>
		/// 	Transform the SRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformSubcontractor(DataRow row) {
			TransformRowID("SRWID", row);
		}

		/// <summary>
		/// 	Transform the SHRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformSubcontractorHoursWorked(DataRow row) {
			TransformRowID("SHRWID", row);
		}

		/// <summary>
		/// 	Transform the VSRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformFieldReportVisitor(DataRow row) {
			TransformRowID("VSRWID", row);
		}

		/// <summary>
		/// 	Transform the WTRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformFieldReportWeatherSiteConditions(DataRow row) {
			TransformRowID("WTRWID", row);
		}

		/// <summary>
		/// 	Transform the WRRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformFieldReportWorkActivity(DataRow row) {
			TransformRowID("WRRWID", row);
		}

		/// <summary>
		/// 	Transform the JCLRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformJobContactList(DataRow row) {
			TransformRowID("JCLRWID", row);
		}

		/// <summary>
		/// 	Transform the JSRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformJobSpecSections(DataRow row) {
			TransformRowID("JSRWID", row);
		}

		/// <summary>
		/// 	Transform the TRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformTransmittals(DataRow row) {
			TransformRowID("TRWID", row);
		}

		/// <summary>
		/// 	Transform the TIRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformTransmittalItems(DataRow row) {
			TransformRowID("TIRWID", row);
		}

		/// <summary>
		/// 	Transform the RRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformRFIs(DataRow row) {
			TransformRowID("RRWID", row);
		}

		/// <summary>
		/// 	Transform the SRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformSubmittals(DataRow row) {
			TransformRowID("SRWID", row);
		}

		/// <summary>
		/// 	Transform the SRRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformSubmittalRevisions(DataRow row) {
			TransformRowID("SRRWID", row);
		}

		/// <summary>
		/// 	Transform the STRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformSubmittalTotals(DataRow row) {
			TransformRowID("STRWID", row);
		}

		/// <summary>
		/// 	Transform the SSRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformSubmittalBySpecSection(DataRow row) {
			TransformRowID("SSRWID", row);
		}

		/// <summary>
		/// 	Transform the MRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformMeetingMinutes(DataRow row) {
			TransformRowID("MRWID", row);
		}

		/// <summary>
		/// 	Transform the MIRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformMeetingMinuteItems(DataRow row) {
			TransformRowID("MIRWID", row);
		}

		/// <summary>
		/// 	Transform the MARWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformMeetingMinuteAttendees(DataRow row) {
			TransformRowID("MARWID", row);
		}

		/// <summary>
		/// 	Transform the MRRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformMostRecentMeetingMinutes(DataRow row) {
			TransformRowID("MRRWID", row);
		}

		/// <summary>
		/// 	Transform the DRRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformDrawings(DataRow row) {
			TransformRowID("DRRWID", row);
		}

		/// <summary>
		/// 	Transform the CERWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformChangeRequests(DataRow row) {
			TransformRowID("CERWID", row);
		}

		/// <summary>
		/// 	Transform the CDRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformChangeRequestDetail(DataRow row) {
			TransformRowID("CDRWID", row);
		}

		/// <summary>
		/// 	Transform the ARWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformAddOns(DataRow row) {
			TransformRowID("ARWID", row);
		}

		/// <summary>
		/// 	Transform the CETRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformChangeRequestTotals(DataRow row) {
			TransformRowID("CETRWID", row);
		}

		/// <summary>
		/// 	Transform the CORWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformChangeOrders(DataRow row) {
			TransformRowID("CORWID", row);
		}

		/// <summary>
		/// 	Transform the COTRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformChangeOrderTotals(DataRow row) {
			TransformRowID("COTRWID", row);
		}

		/// <summary>
		/// 	Transform the CCRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformCommitmentCOs(DataRow row) {
			TransformRowID("CCRWID", row);
		}

		/// <summary>
		/// 	Transform the CCDRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformCommitmentCODetails(DataRow row) {
			TransformRowID("CCDRWID", row);
		}

		/// <summary>
		/// 	Transform the CRWID field
		/// </summary>
		/// <param name="row"></param>
		public void TransformCorrespondenceLogs(DataRow row) {
			TransformRowID("CRWID", row);
		}

		#endregion
	}
}
