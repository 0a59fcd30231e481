/*
 * Reads, lists, saves and deletes field-report journal entries, pairing each entry with the parent
 * context of its field report. Every read goes through Get, which validates the key, loads the
 * entry and attaches the parent context; Add, Update and Remove also call Get to reload the entry
 * around a change. Each write changes the entry through the repository, then calls
 * UpdateFieldReportParent, and logs the change only when the parent field report is finalized. One
 * Save overload chooses add or update from whether the entry index is zero, the other from an
 * explicit flag.
 */
using Microsoft.Practices.ObjectBuilder2;
using static VelreLor.AccountingCore.Constants.PJConstants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using static VelreLor.AccountingCore.Constants.PJConstants.FieldReportLoggingConstants;

namespace VelreLor.AccountingServices.Services.PJ
{
	public class PJFRJournalEntryFullService : PJFRObservationServiceBase<PJFRJournalEntry>, IPJFRJournalEntryFullService
	{
		private readonly IPJFRJournalEntryRepository _pjfrJournalEntryRepository;
		private readonly IPJFRJournalEntryFullServiceValidator _pjfrJournalEntryServiceValidator;
		private readonly ILoggingService<PJFRJournalEntryFull> _pjfrLoggingService;
		private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;

		public PJFRJournalEntryFullService(IPJFRJournalEntryRepository journalEntryRepository, IPJKeyFactoryRepository keyFactoryRepository, IPJFRJournalEntryFullServiceValidator journalEntryValidator, ILoggingService<PJFRJournalEntryFull> loggingService, IPJFRFieldReportParentContextRepository fieldReportParentContextRepository)
			: base(fieldReportParentContextRepository)
		{
			// The parent-context repository goes straight to the base constructor; the other four
			// dependencies are null-checked here so a missing one fails at construction rather
			// than on first use.
			_pjfrJournalEntryRepository = journalEntryRepository ?? throw new ArgumentNullException("journalEntryRepository");
			_pjKeyFactoryRepository = keyFactoryRepository ?? throw new ArgumentNullException("keyFactoryRepository");
			_pjfrJournalEntryServiceValidator = journalEntryValidator ?? throw new ArgumentNullException("journalEntryValidator");
			_pjfrLoggingService = loggingService ?? throw new ArgumentNullException("loggingService");
		}

		[SageRequiredPermission(Task = "MP > Field Reports")]
		public PJFRJournalEntryFull Get(PJFRJournalEntryKey key)
		{
			_pjfrJournalEntryServiceValidator.ValidateGet(key);
			PJFRJournalEntry pJFRJournalEntry = _pjfrJournalEntryRepository.Get(key);
			// No matching row gives null rather than an exception.
			if (pJFRJournalEntry == null)
			{
				return null;
			}
			// The parent context is looked up from the entry's own Field_Report_Index, not from
			// anything the caller passed.
			PJFRFieldReportParentContext fieldReportParentContext = GetFieldReportParentContext(pJFRJournalEntry.Field_Report_Index);
			PJFRJournalEntryFull result = new PJFRJournalEntryFull
			{
				JournalEntry = pJFRJournalEntry,
				FieldReportParentContext = fieldReportParentContext
			};
			return result;
		}

		[SageRequiredPermission(Task = "MP > Field Reports")]
		public PJFRJournalEntryFull GetByJournalEntryIndex(double jeid)
		{
			// Builds a key from the bare index and goes through Get, so the same key validation
			// applies.
			PJFRJournalEntryFull result = Get(new PJFRJournalEntryKey
			{
				Journal_Entry_Index = jeid
			});
			return result;
		}

		[SageRequiredPermission(Task = "MP > Field Reports")]
		public PJFObservationList<PJFRJournalEntryFull> GetListByFieldReport(PJFObservationListDTO observationListDTO)
		{
			_pjfrJournalEntryServiceValidator.ValidateGetList(observationListDTO);
			// The whole list for the field report is materialized, then sorted and paged in
			// memory; the total row count comes from that paging step.
			List<PJFRJournalEntry> source = _pjfrJournalEntryRepository.GetListByFieldReport(observationListDTO.frid).ToList();
			PJFObservationList<PJFRJournalEntry> pJFObservationList = ApplySortingAndPaging(source, observationListDTO);
			Collection<PJFRJournalEntryFull> collection = new Collection<PJFRJournalEntryFull>();
			// Loaded once and shared by every wrapper on the page, since all entries belong to the
			// same field report.
			PJFRFieldReportParentContext fieldReportParentContext = GetFieldReportParentContext(observationListDTO.frid);
			foreach (PJFRJournalEntry list in pJFObservationList.List)
			{
				collection.Add(new PJFRJournalEntryFull
				{
					JournalEntry = list,
					FieldReportParentContext = fieldReportParentContext
				});
			}
			PJFJournalEntryListAndCount pJFJournalEntryListAndCount = new PJFJournalEntryListAndCount();
			pJFJournalEntryListAndCount.List = collection;
			pJFJournalEntryListAndCount.TotalRowCount = pJFObservationList.TotalRowCount;
			return pJFJournalEntryListAndCount;
		}

		[SageRequiredPermission(Task = "MP > Field Reports")]
		public void Remove(PJFObservationDeleteDTO observationDeleteDTO)
		{
			_pjfrJournalEntryServiceValidator.ValidateRemove(observationDeleteDTO);
			// A single removal is never part of deleting a field report, so the log description
			// falls back to the Add task.
			Remove(observationDeleteDTO.ObservationIndex, deletingFieldReport: false);
		}

		[SageRequiredPermission(Task = "MP > Field Reports")]
		public void RemoveList(IEnumerable<double> indexList, bool deletingFieldReport)
		{
			// Every index goes through the Exists check before the loop below deletes anything, so
			// if that check throws for a missing index, none of the earlier indexes in the list
			// have been removed.
			indexList.ForEach(delegate(double index)
			{
				_pjfrJournalEntryServiceValidator.Exists(new PJFRJournalEntryKey
				{
					Journal_Entry_Index = index
				}, throwIfNull: true);
			});
			foreach (double index2 in indexList)
			{
				Remove(index2, deletingFieldReport);
			}
		}

		public PJFRJournalEntryFull Save(PJFRJournalEntryFull fullEntity)
		{
			_pjfrJournalEntryServiceValidator.ValidateSave(fullEntity);
			// An index of exactly 0.0 marks a new entry: 0 goes to Add, while any other value,
			// such as 42, goes to Update.
			if (!fullEntity.JournalEntry.PrimaryKey.Journal_Entry_Index.Equals(0.0))
			{
				return Update(fullEntity);
			}
			return Add(fullEntity);
		}

		[SageRequiredPermission(Task = "MP > Field Reports")]
		public PJFRJournalEntryFull Save(PJFRJournalEntryFull fullEntity, bool isNewObservation)
		{
			if (fullEntity == null)
			{
				throw new ArgumentNullException("fullEntity");
			}
			PJFRJournalEntry pJFRJournalEntry = null;
			if (!isNewObservation)
			{
				// The stored row supplies Field_Report_Index, the operator and date stamps, Row_ID
				// and Row_Version, overwriting whatever the caller sent in those fields.
				pJFRJournalEntry = _pjfrJournalEntryServiceValidator.Exists(new PJFRJournalEntryKey
				{
					Journal_Entry_Index = fullEntity.JournalEntry.Journal_Entry_Index
				}, throwIfNull: false);
				fullEntity.JournalEntry.Field_Report_Index = pJFRJournalEntry.Field_Report_Index;
				fullEntity.FieldReportParentContext.Field_Report_Index = pJFRJournalEntry.Field_Report_Index;
				fullEntity.JournalEntry.Operator_Stamp = pJFRJournalEntry.Operator_Stamp;
				fullEntity.JournalEntry.DateTimeStamp = pJFRJournalEntry.DateTimeStamp;
				fullEntity.JournalEntry.Row_ID = pJFRJournalEntry.Row_ID;
				fullEntity.JournalEntry.Row_Version = pJFRJournalEntry.Row_Version;
			}
			// Combines the stored parent context for that field report with the one supplied,
			// before validation sees the entity.
			CopyParent(GetFieldReportParentContext(fullEntity.FieldReportParentContext.Field_Report_Index), fullEntity.FieldReportParentContext);
			// The second argument is the stored row for an update and null for a new observation.
			_pjfrJournalEntryServiceValidator.ValidateSaveForDpp(fullEntity, pJFRJournalEntry);
			if (!isNewObservation)
			{
				return Update(fullEntity);
			}
			return Add(fullEntity);
		}

		[SageRequiredPermission(Task = "MP > Field Reports")]
		private PJFRJournalEntryFull Add(PJFRJournalEntryFull fullEntity)
		{
			PJKeyFactoryKey key = new PJKeyFactoryKey
			{
				Name = "PJ Document"
			};
			// The key factory named "PJ Document" is incremented, and its LastIndex becomes the
			// new entry's index.
			PJKeyFactory pJKeyFactory = _pjKeyFactoryRepository.IncrementIndex(key);
			fullEntity.JournalEntry.Journal_Entry_Index = pJKeyFactory.LastIndex;
			// The entry is attached to the field report named in the parent context.
			fullEntity.JournalEntry.Field_Report_Index = fullEntity.FieldReportParentContext.Field_Report_Index;
			// Row_ID is cleared so the insert does not carry over a caller-supplied value.
			fullEntity.JournalEntry.Row_ID = null;
			_pjfrJournalEntryRepository.Add(fullEntity.JournalEntry);
			UpdateFieldReportParent(fullEntity.FieldReportParentContext);
			// The entry is reloaded so the result and the finalized check reflect the stored row
			// and its current parent context.
			PJFRJournalEntryFull result = Get(fullEntity.JournalEntry.PrimaryKey);
			if (result.FieldReportParentContext.Finalized)
			{
				string taskDescription = GetTaskDescriptionFromEnum(LogTask.Add);
				_pjfrLoggingService.LogAdd(result, taskDescription);
			}
			return result;
		}

		private void Remove(double observationIndex, bool deletingFieldReport, bool touchParent = true)
		{
			PJFRJournalEntryFull pJFRJournalEntryFull = Get(new PJFRJournalEntryKey
			{
				Journal_Entry_Index = observationIndex
			});
			// The entry is loaded before deletion so its parent context and logged values remain
			// available afterwards.
			DeleteAndHandleInUse(_pjfrJournalEntryRepository, pJFRJournalEntryFull.JournalEntry.PrimaryKey);
			if (touchParent)
			{
				UpdateFieldReportParent(pJFRJournalEntryFull.FieldReportParentContext);
			}
			if (pJFRJournalEntryFull.FieldReportParentContext.Finalized)
			{
				// Removals during a field-report deletion are logged with the DeleteFieldReport
				// task; any other removal uses the Add task.
				string changeDescriptionFromChildRemove = deletingFieldReport ? GetTaskDescriptionFromEnum(LogTask.DeleteFieldReport) : GetTaskDescriptionFromEnum(LogTask.Add);
				_pjfrLoggingService.LogRemove(pJFRJournalEntryFull, changeDescriptionFromChildRemove);
			}
		}

		[SageRequiredPermission(Task = "MP > Field Reports")]
		private PJFRJournalEntryFull Update(PJFRJournalEntryFull fullEntity)
		{
			// This snapshot taken before the change is the "old" side of the update log.
			PJFRJournalEntryFull oldFullEntity = Get(fullEntity.JournalEntry.PrimaryKey);
			UpdateAndHandleInUse(_pjfrJournalEntryRepository, fullEntity.JournalEntry);
			UpdateFieldReportParent(fullEntity.FieldReportParentContext);
			// Reloaded after the update and parent refresh, so the log and return value show the
			// stored state.
			PJFRJournalEntryFull pJFRJournalEntryFull = Get(fullEntity.JournalEntry.PrimaryKey);
			if (pJFRJournalEntryFull.FieldReportParentContext.Finalized)
			{
				string taskDescription = GetTaskDescriptionFromEnum(LogTask.Add);
				_pjfrLoggingService.LogUpdate(oldFullEntity, pJFRJournalEntryFull, taskDescription);
			}
			return pJFRJournalEntryFull;
		}
	}
}
