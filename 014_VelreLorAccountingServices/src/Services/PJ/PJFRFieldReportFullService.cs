using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.SharedDTOs.FieldReports;

namespace VelreLor.AccountingServices.Services.PJ
{
	/// <summary>
	/// Service class responsible for CRUD operations (i.e. Get, Save, Remove) on PJFRFieldReportFull entities.
	/// </summary>
	public class PJFRFieldReportFullService : PJFRFieldReportServiceBase, IPJFRFieldReportFullService
	{
		private readonly Lazy<IPJContactService> _pjContactService;
		private readonly Lazy<IPJDocumentContactRepository> _pjDocumentContactRepository;
		private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjfrFieldReportFullServiceValidator;
		private readonly Lazy<IPJFRFieldReportRepository> _pjfrFieldReportRepository;
		private readonly Lazy<IPJFRHeaderJobRepository> _pjfrHeaderJobRepository;
		private readonly Lazy<IPJKeyFactoryRepository> _pjKeyFactoryRepository;
		private readonly Lazy<IJCPercentCompleteAndProductionUnitsInPlaceService> _jcPercentCompleteAndProductionUnitsInPlaceService;
		private readonly Lazy<IPJFRWorkActivitiesTransactionService> _workActivitiesTransactionService;
		private readonly Lazy<IPJFRWorkActivitiesRepository> _workActivitiesRepository;
		private readonly Lazy<IPJFRPayrollTimeRepository> _pjfrPayrollRepository;
		private readonly Lazy<IPJJCLGroupService> _jclGroupService;
		private readonly ITaskSecurityService _taskSecurityService;

		/// <summary>
		/// Constructor of the PJFRFieldReportFullService class
		/// </summary>
		/// <param name="fieldReportRepository">The repository to use to perform queries and commands on PJFRFieldReport</param>
		/// <param name="jobHeaderRepository">The repository to use to perform queries on the PJFRHeaderJob</param>
		/// <param name="contactService">The service to use to perform operations on the PJContact</param>
		/// <param name="keyFactoryRepository">The service used to perform query and commands on the PJKeyFactory</param>
		/// <param name="documentContactRepository">The repository to use to perform queries and commands on PJDocumentContact</param>
		/// <param name="workActivitiesRepository">The work activities repository</param>
		/// <param name="workActivitiesTransactionService">The JC transactions service for processing work activities</param>
		/// <param name="percentCompleteAndProductionUnitsService">The service to retrieve percent complete and production units</param>
		/// <param name="payrollTimeRepository">The PR payroll repository to use to perform query on the PR payroll time table</param>
		/// <param name="jclGroupService">The JCL group service</param>
		/// <param name="taskSecurityService">The service providing current user identifier</param>
		/// <param name="fieldReportValidator">Provides validation methods for service methods on the PJFRFieldReportFull entity.</param>
		public PJFRFieldReportFullService(Lazy<IPJFRFieldReportRepository> fieldReportRepository,
			Lazy<IPJFRHeaderJobRepository> jobHeaderRepository,
			Lazy<IPJContactService> contactService,
			Lazy<IPJKeyFactoryRepository> keyFactoryRepository,
			Lazy<IPJDocumentContactRepository> documentContactRepository,
			Lazy<IPJFRWorkActivitiesRepository> workActivitiesRepository,
			Lazy<IPJFRWorkActivitiesTransactionService> workActivitiesTransactionService,
			Lazy<IJCPercentCompleteAndProductionUnitsInPlaceService> percentCompleteAndProductionUnitsService,
			Lazy<IPJFRPayrollTimeRepository> payrollTimeRepository,
			Lazy<IPJJCLGroupService> jclGroupService,
			ITaskSecurityService taskSecurityService,
			Lazy<IPJFRFieldReportFullServiceValidator> fieldReportValidator)
		{
			_pjfrFieldReportRepository = fieldReportRepository ?? throw new ArgumentNullException(nameof(fieldReportRepository));
			_pjfrHeaderJobRepository = jobHeaderRepository ?? throw new ArgumentNullException(nameof(jobHeaderRepository));
			_pjContactService = contactService ?? throw new ArgumentNullException(nameof(contactService));
			_pjKeyFactoryRepository = keyFactoryRepository ?? throw new ArgumentNullException(nameof(keyFactoryRepository));
			_pjDocumentContactRepository = documentContactRepository ?? throw new ArgumentNullException(nameof(documentContactRepository));
			_workActivitiesRepository = workActivitiesRepository ?? throw new ArgumentNullException(nameof(workActivitiesRepository));
			_workActivitiesTransactionService = workActivitiesTransactionService ?? throw new ArgumentNullException(nameof(workActivitiesTransactionService));
			_jcPercentCompleteAndProductionUnitsInPlaceService = percentCompleteAndProductionUnitsService ?? throw new ArgumentNullException(nameof(percentCompleteAndProductionUnitsService));
			_pjfrPayrollRepository = payrollTimeRepository ?? throw new ArgumentNullException(nameof(payrollTimeRepository));
			_jclGroupService = jclGroupService ?? throw new ArgumentNullException(nameof(jclGroupService));
			_taskSecurityService = taskSecurityService ?? throw new ArgumentNullException(nameof(taskSecurityService));
			_pjfrFieldReportFullServiceValidator = fieldReportValidator ?? throw new ArgumentNullException(nameof(fieldReportValidator));
		}

		/// <summary>
		/// Does a lookup in the underlying data source for PJFRFieldReportFull based on 
		/// the provided PJFRFieldReport id. Contains a PJFRFieldReport which contains fields
		/// from multiple parent tables that are commonly used. If the provided id does not 
		/// exist in the underlying data source a null value will be returned.
		/// </summary>
		/// <param name="frid">The id of the PJFRFieldReport</param>
		/// <returns>The PJFRFieldReportFull with the associated PJFRFieldReport</returns>
		/// <exception cref="System.ArgumentNullException">If the supplied frid parameter is null</exception>
		/// <exception cref="VelreLor.AccountingCore.Models.ServiceValidationException">
		/// If the frid parameter contains a PJFRFieldReport id that does not exist.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">If get is called with an invalid field report</exception>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public PJFRFieldReportFull Get(double frid)
		{
			// Builds the key from the bare index so both overloads share the same validation.
			return Get(new PJFRFieldReportKey { Field_Report_Index = frid });
		}

		/// <summary>
		/// Does a lookup in the underlying data source for PJFRFieldReportFull based on 
		/// the provided PJFRFieldReport key. Contains a PJFRFieldReport which contains fields
		/// from multiple parent tables that are commonly used. If the provided id does not 
		/// exist in the underlying data source a null value will be returned.
		/// </summary>
		/// <param name="key">The primary key (i.e. Field_Report_Index) of the PJFRFieldReport</param>
		/// <returns>The PJFRFieldReportFull with the associated PJFRFieldReport</returns>
		/// <exception cref="System.ArgumentNullException">If the supplied key parameter is null</exception>
		/// <exception cref="VelreLor.AccountingCore.Models.ServiceValidationException">
		/// If the key's Field_Report_Index contains a PJFRFieldReport id that does not exist.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">If get is called with an invalid field report</exception>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public PJFRFieldReportFull Get(PJFRFieldReportKey key)
		{
			// Validation runs before the read, so a bad key is rejected without querying.
			_pjfrFieldReportFullServiceValidator.Value.ValidateGet(key);
			var fieldReport = _pjfrFieldReportRepository.Value.Get(key);
			return CreateFRFullFromFR(fieldReport);
		}

		/// <summary>
		/// Returns a list of all PJFRFieldReportFull instances in the underlying data source
		/// </summary>
		/// <returns>
		/// An enumerable list of all PJFRFieldReportFull instances
		/// </returns>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public IEnumerable<PJFRFieldReportFull> GetList()
		{
			return GetList(limit: null);
		}

		/// <summary>
		/// Returns a list of all PJFRFieldReportFull instances in the underlying data source
		/// </summary>
		/// <param name="limit">The number of field reports to retrieve</param>
		/// <returns>
		/// An enumerable list of all PJFRFieldReportFull instances
		/// </returns>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public IEnumerable<PJFRFieldReportFull> GetList(int limit)
		{
			return GetList(limit: (int?)limit);
		}

		/// <summary>
		/// Returns a list of all PJFRFieldReportFull instances in the underlying data source
		/// </summary>
		/// <param name="limit">The number of field reports to retrieve</param>
		/// <returns>
		/// An enumerable list of all PJFRFieldReportFull instances
		/// </returns>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public IEnumerable<PJFRFieldReportFull> GetList(int? limit = null)
		{
			// Each report is turned into a full entity and collected into a list right away. Extra
			// lookups run here, not when the caller enumerates the result.
			return (limit.HasValue ? _pjfrFieldReportRepository.Value.GetList(limit.Value) : _pjfrFieldReportRepository.Value.GetList())
				.Select(fieldReport => CreateFRFullFromFR(fieldReport))
				.ToList();
		}

		/// <summary>
		/// Returns a list of PJFRFieldReportFull instances in the underlying data source for the provided 
		/// pagination and sorting parameters
		/// </summary>
		/// <param name="skip">The number of results to skip to page out proper data set</param>
		/// <param name="sortKey">The value to sort by</param>
		/// <param name="sortDirection">The direction to sort for the provided key</param>
		/// <param name="take">The size of the page to return</param>
		/// <returns>An enumerable list of PJFRFieldReportFull instances</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// If either output or skip parameters are negative values.
		/// </exception>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public IEnumerable<PJFRFieldReportFull> GetList(
			int skip,
			PJFieldReportSortOptions sortKey,
			SortDirection sortDirection = SortDirection.Ascending,
			int? take = null)
		{
			// Checks take and skip before the query so negative paging values never reach the
			// repository.
			_pjfrFieldReportFullServiceValidator.Value.ValidateGetList(take, skip);
			return _pjfrFieldReportRepository.Value
				.GetList(take, skip, sortDirection, sortKey)
				.Select(fieldReport => CreateFRFullFromFR(fieldReport))
				.ToList();
		}

		/// <summary>
		/// Returns a list of all PJFRFieldReportFull instances for a job in the underlying data source
		/// </summary>
		/// <param name="job">The job foreign key on the PJFRFieldReport</param>
		/// <returns>
		/// An enumerable list of all PJFRFieldReportFull instances
		/// </returns>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public IEnumerable<PJFRFieldReportFull> GetListByJob(string job)
		{
			return GetListByJob(job, null);
		}

		/// <summary>
		/// Returns a list of all PJFRFieldReportFull instances for a job in the underlying data source
		/// </summary>
		/// <param name="job">The job foreign key on the PJFRFieldReport</param>
		/// <param name="limit">The number of field reports to retrieve</param>
		/// <returns>
		/// An enumerable list of all PJFRFieldReportFull instances
		/// </returns>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public IEnumerable<PJFRFieldReportFull> GetListByJob(string job, int limit)
		{
			return GetListByJob(job, (int?)limit);
		}

		/// <summary>
		/// Returns a list of all PJFRFieldReportFull instances for a job in the underlying data source
		/// </summary>
		/// <param name="job">The job foreign key on the PJFRFieldReport</param>
		/// <param name="limit">The number of field reports to retrieve</param>
		/// <returns>
		/// An enumerable list of all PJFRFieldReportFull instances
		/// </returns>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public IEnumerable<PJFRFieldReportFull> GetListByJob(string job, int? limit = null)
		{
			return (limit.HasValue ? _pjfrFieldReportRepository.Value.GetListByJob(job, limit.Value) : _pjfrFieldReportRepository.Value.GetListByJob(job))
				.Select(fieldReport => CreateFRFullFromFR(fieldReport))
				.ToList();
		}

		/// <summary>
		/// Permanently removes the PJFRFieldReport associated with the provided PJFRFieldReportFull.
		/// </summary>
		/// <param name="fullEntity">The entity that is to be removed from the underlying data source</param>
		/// <exception cref="System.ArgumentNullException">
		/// If the fullEntity parameter or the Field_Report_Index within the fullEntity's FieldReport property is null
		/// </exception>
		/// <exception cref="VelreLor.AccountingCore.Models.ServiceValidationException">
		/// If the field report (in reference by fullEntity.FieldReport.Field_Report_Index) does not exist in the underlying data source.
		/// </exception>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public void Remove(PJFRFieldReportFull fullEntity)
		{
			_pjfrFieldReportFullServiceValidator.Value.ValidateRemove(fullEntity);
			// Reloads the report so the prepared-by contact to delete comes from the stored data,
			// not from the caller's entity.
			var existing = Get(fullEntity.FieldReport.Field_Report_Index);

			// The contact link is deleted before the report, so it is not left pointing at a
			// removed report.
			if (existing.PreparedBy?.PJDocumentContact != null)
				DeleteAndHandleInUse(_pjDocumentContactRepository.Value, existing.PreparedBy.PJDocumentContact.PrimaryKey);

			DeleteAndHandleInUse(_pjfrFieldReportRepository.Value, existing.FieldReport.PrimaryKey);
		}

		/// <summary>
		/// Saves the PJFRFieldReport (and relevant related data) in the underlying data source.
		/// </summary>
		/// <param name="entity">The entity that is to be saved in the underlying data source</param>
		/// <param name="isNewFieldReport">True if creating a new field report, false if updating</param>
		/// <remarks>See <see cref="Save(PJFRFieldReportSave, IJCPostingServiceFactory)"/></remarks>
		public PJFRFieldReportFull Save(PJFRFieldReportSave entity, bool isNewFieldReport)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			if (!isNewFieldReport)
			{
				// On update, the stored row supplies the audit and concurrency columns, which API
				// DTOs do not carry. If no stored row is found, the entity is passed on unchanged.
				var result = _pjfrFieldReportRepository.Value.Get(new PJFRFieldReportKey() { Field_Report_Index = entity.FieldReport.Field_Report_Index });
				if (result != null)
				{
					_pjfrFieldReportFullServiceValidator.Value.ValidateUpdateForDPP(entity, result);

					// because api dto do not come with ids when it is create or update (Id property is null),
					// put back here for this scenario when consier the same entity (row id matching). 
					if (string.IsNullOrEmpty(entity.FieldReport.Job))
					{
						entity.FieldReport.Job = result.Job;
					}

					// need to set values that are not supplied from dto. Also no validation is done for these columns
					entity.FieldReport.Row_ID = result.Row_ID;
					// Keeps the stored row version so the update is checked against the version
					// that was just read.
					entity.FieldReport.Row_Version = result.Row_Version;
					entity.FieldReport.Operator_Stamp = result.Operator_Stamp;
					entity.FieldReport.Created_By = result.Created_By;
					entity.FieldReport.Created_Date = result.Created_Date;
					entity.FieldReport.Created_Time = result.Created_Time;
					entity.FieldReport.Start_Logging = result.Start_Logging;
				}
			}
			// No posting factory is passed, so finalizing through this path posts all changed
			// activities into one shared batch.
			return Save(entity, null);
		}

		/// <summary>
		/// Saves the PJFRFieldReport (and relevant related data) in the underlying data source.
		/// </summary>
		/// <param name="entity">The entity that is to be saved in the underlying data source</param>
		/// <param name="jcPostingServiceFactory">A class that creates a post entry service.</param>
		/// <exception cref="System.ArgumentNullException">If the entity parameter is null</exception>
		/// <exception cref="VelreLor.AccountingCore.Models.ServiceValidationException">
		/// If the entity contains a PJFRFieldReport id that does not already exist and the PJFRFieldReport.Operator_Stamp
		/// parameter that is supplied does not exist in the AB infrastructure database as an employee's operator id.
		/// If the entity contains a non-null PJFRFieldReport id and a non-null PJFRFieldReport.Row_ID but the id does
		/// not exist in the underlying data source.
		/// If one of the PJFRFieldReport string properties exceeds its database column character limit.
		/// </exception>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public PJFRFieldReportFull Save(PJFRFieldReportSave entity, IJCPostingServiceFactory jcPostingServiceFactory)
		{
			_pjfrFieldReportFullServiceValidator.Value.ValidateSave(entity);
			// An index of exactly zero means a new report. Any other value is treated as an update
			// of an existing one.
			return entity.FieldReport.Field_Report_Index.Equals(0d)
				? Add(entity)
				: Update(entity, jcPostingServiceFactory);
		}

		private PJFRFieldReportFull Add(PJFRFieldReportSave entity)
		{
			_pjfrFieldReportFullServiceValidator.Value.ValidateAdd(entity);
			var pjKeyFactoryKey = new PJKeyFactoryKey { Name = "PJ Document" };
			// Takes the next number from the shared "PJ Document" counter. The report's index
			// comes from this counter, not from the data store.
			var pjDocument = _pjKeyFactoryRepository.Value.IncrementIndex(pjKeyFactoryKey);
			entity.FieldReport.Field_Report_Index = pjDocument.LastIndex;

			// set these only if they are not part of DTO 
			if ((entity.FieldReport.Created_Date == null) || (entity.FieldReport.Created_Date == DateTime.MinValue.Date))
			{
				var now = DateTime.Now;
				entity.FieldReport.Created_Date = now.Date;
				// The time is stored as the day-zero date plus today's time of day, so only the
				// clock part carries meaning.
				entity.FieldReport.Created_Time = default(DateTime);
				entity.FieldReport.Created_Time = entity.FieldReport.Created_Time + now.TimeOfDay;
			}
			if (string.IsNullOrWhiteSpace(entity.FieldReport.Created_By))
			{
				entity.FieldReport.Created_By = _taskSecurityService.CurrentUserIdentifier();
			}

			if (entity.PreparedBy != null)
			{
				// Broken out because logically this is a separate operation, and to exercise the add in unit tests
				double jobIndex = _pjfrHeaderJobRepository.Value.GetByJcJob(entity.FieldReport.Job).JobIndex;
				// The report index is used both as the document index and as the field report key.
				AddPreparedBy(entity.PreparedBy.Contact_ID, entity.FieldReport.Field_Report_Index, entity.FieldReport.Field_Report_Index, jobIndex);
			}
			
			// Cleared so the repository gives the new row its own identity instead of one sent by
			// the caller.
			entity.FieldReport.Row_ID = null;
			_pjfrFieldReportRepository.Value.Add(entity.FieldReport);

			// Reads the report back so the returned value includes its job header and prepared-by
			// contact.
			return Get(entity.FieldReport.Field_Report_Index);
		}

		private void AddPreparedBy(string contactId, double parentIndex, double frid, double jobIndex)
		{
			// Display_Sequence is fixed at 1, so each report holds a single prepared-by contact.
			var preparedBy = new PJDocumentContact
			{
				Document_Index = parentIndex,
				Contact_Usage = (short)ContactUsage.FieldReportContact,
				Display_Sequence = 1,
				Contact_ID = contactId,
				Document_Type = (short)DocumentType.FieldReport,
				Job_Index = jobIndex,
				FR_Key_Index = frid
			};
			_pjDocumentContactRepository.Value.Add(preparedBy);

			// add the contact to the JCL group for the job
			_jclGroupService.Value.AddContactsToJob(new PJJobJCLAddDTO()
			{
				ABContacts = new List<string>() { contactId },
				JobIndex = jobIndex
			});
		}

		private PJFRFieldReportFull CreateFRFullFromFR(PJFRFieldReport fieldReport)
		{
			if (fieldReport == null)
			{
				// A missing report maps to null, so Get returns null rather than throwing.
				return null;
			}
			// Looks up the job header and the contact once for each report, so listing N reports
			// makes two extra lookups per report.
			var job = _pjfrHeaderJobRepository.Value.GetByJcJob(fieldReport.Job);

			var contact = _pjContactService.Value.GetContactForFieldReport(fieldReport.Field_Report_Index);
			return new PJFRFieldReportFull
			{
				FieldReport = fieldReport,
				Job = job,
				PreparedBy = contact
			};
		}

		private PJFRFieldReportFull Update(PJFRFieldReportSave entity, IJCPostingServiceFactory jcPostingServiceFactory)
		{
			_pjfrFieldReportFullServiceValidator.Value.ValidateUpdate(entity);
			var existing = Get(entity.FieldReport.Field_Report_Index);
			// A caller that sends no Row_ID keeps the stored row's identity.
			if (entity.FieldReport.Row_ID == null)
			{
				entity.FieldReport.Row_ID = existing.FieldReport.Row_ID;
			}

			// Finalizing runs only on the change from not finalized to finalized. Saving a report
			// that is already finalized does not post again.
			if (!existing.FieldReport.Finalized && entity.FieldReport.Finalized)
			{
				FinalizeCommon(entity.FieldReport, jcPostingServiceFactory);
			}

			// see if we need to update prepared by info...this also covers add/delete operation
			bool existingContactId = !string.IsNullOrEmpty(existing.PreparedBy?.ABContact?.Contact_ID);
			// Which prepared-by scenario runs depends on whether a contact ID is present before
			// and after the save. When neither has one, nothing is changed.
			bool newContactId = !(string.IsNullOrEmpty(entity.PreparedBy?.Contact_ID));

			// scenario 1: got valid id both
			if (existingContactId && newContactId)
			{
				// Changes only the contact ID on the existing document contact row, so its
				// sequence, usage and job links stay as they were. This comparison is case
				// sensitive.
				if (!existing.PreparedBy.ABContact.Contact_ID.Equals(entity.PreparedBy.Contact_ID))
				{
					// other columns are still the same
					existing.PreparedBy.PJDocumentContact.Contact_ID = entity.PreparedBy.Contact_ID;
					UpdateAndHandleInUse(_pjDocumentContactRepository.Value, existing.PreparedBy.PJDocumentContact);

					// add the contact to the JCL group for the job
					_jclGroupService.Value.AddContactsToJob(new PJJobJCLAddDTO()
					{
						ABContacts = new List<string>() { entity.PreparedBy.Contact_ID },
						JobNumber = entity.FieldReport.Job
					});
				}
			}
			// scenario 2: add...no prior data but new data
			else if (!existingContactId && newContactId)
			{
				// Broken out because logically this is a separate operation, and to exercise the add in unit tests
				double jobIndex = _pjfrHeaderJobRepository.Value.GetByJcJob(entity.FieldReport.Job).JobIndex;

				AddPreparedBy(entity.PreparedBy.Contact_ID, entity.FieldReport.Field_Report_Index, entity.FieldReport.Field_Report_Index, jobIndex);
			}
			// scenario 3: delete....existing data but no new data
			else if (existingContactId && !newContactId)
			{
				// remove
				DeleteAndHandleInUse(_pjDocumentContactRepository.Value, existing.PreparedBy.PJDocumentContact.PrimaryKey);
			}

			// Runs after any job cost posting, so Start_Logging set during finalizing is saved
			// with the report.
			UpdateAndHandleInUse(_pjfrFieldReportRepository.Value, entity.FieldReport);
			return Get(entity.FieldReport.Field_Report_Index);
		}

		/// <summary>
		/// Finalizes a field report.
		/// </summary>
		/// <param name="request">a FRFinalizeRequest containing the FR's index, and the Date/Time Stamp for the concurrency check.</param>
		/// <returns>The cost batch id of the posted work data.</returns>
		public JCBatch Finalize(PJFFinalizeRequestDTO request)
		{
			if (request == null)
			{
				throw new ArgumentNullException(nameof(request));
			}
			// The request index is cast to double because field report keys are stored as doubles.
			var key = new PJFRFieldReportKey { Field_Report_Index = (double)request.Index };
			_pjfrFieldReportFullServiceValidator.Value.ValidateGet(key);
			var frKey = new PJFRFieldReportParentContext { Field_Report_Index = (double)request.Index, DateTimeStamp = request.DateTimeStamp };
			// Checks that the caller's date/time stamp still matches the stored report, so a
			// report changed since it was read is not finalized.
			_pjfrFieldReportFullServiceValidator.Value.ValidateConcurrency(frKey);
			// Replicate the work done by the PJFRFieldReportService Get and UpdateForDPP functions
			var existingFieldReport = _pjfrFieldReportRepository.Value.Get(key);

			// Finalized is the only value we can update from DPP on this route
			var fullEntity = new PJFRFieldReportSave
			{
				FieldReport = existingFieldReport,
			};
			// Runs before Finalized is set, so the report is checked in its stored state, and
			// ValidateUpdate below then checks it with the flag set.
			_pjfrFieldReportFullServiceValidator.Value.ValidateUpdateForDPP(fullEntity, existingFieldReport);

			// Now set our property that we can change, and validate it
			existingFieldReport.Finalized = true;
			_pjfrFieldReportFullServiceValidator.Value.ValidateUpdate(fullEntity);
			// Finalize field report
			var resultingBatch = FinalizeCommon(existingFieldReport, null);
			// Saves the finalized flag and Start_Logging only after posting and the payroll check
			// have passed.
			UpdateAndHandleInUse(_pjfrFieldReportRepository.Value, existingFieldReport);
			// Return the cost batch information
			return resultingBatch;
		}

		/// <summary>
		/// Shared by Update and Finalize. Checks payroll time, then posts changed progress figures
		/// for each work activity on the report. This method does not save the field report. The
		/// caller must persist it afterwards so Start_Logging is stored.
		/// </summary>
		private JCBatch FinalizeCommon(PJFRFieldReport fieldReport, IJCPostingServiceFactory jcPostingServiceFactory)
		{
			// check pr time before allow to proceed
			if (!_pjfrPayrollRepository.Value.AllSentToPayroll(fieldReport.Field_Report_Index))
			{
				throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture,
					ValidationMessages.FieldReportFinalizePayrollTimesSent), (int)ServiceValidationCodes.RequiredData);
			}

			// get all matching WAs for the fr
			var workActivities = _workActivitiesRepository.Value.GetListByFieldReport(fieldReport.Field_Report_Index);
			var batch = new JCBatchDataDTO();
			// for each matching WAs
			foreach (var workActivity in workActivities)
			{
				// Counts every work activity, including ones skipped below, so posted lines keep
				// their position in the report's activity order. For example, if activities 1 and
				// 3 change and 2 does not, the posted lines are numbered 1 and 3.
				batch.LineNumber++;

				var pum = _jcPercentCompleteAndProductionUnitsInPlaceService.Value.GetProductionUnitsInPlace(fieldReport.Job, workActivity.Extra, workActivity.Cost_Code);
				// this is the actual pum value from Cost_Production_Units_T
				var productionUnitInPlace = pum?.JTD_Production_Units ?? 0.0;

				var percentCompleteFromCost = _jcPercentCompleteAndProductionUnitsInPlaceService.Value
					.GetPercentComplete(fieldReport.Job, workActivity.Extra, workActivity.Cost_Code, workActivity.Category);

				// no need to post JC if % complete and Prod units in place unchanged from existing entry.
				// check for entry diff first, we don't touch parent table
				if (workActivity.Percent_Complete.Equals(percentCompleteFromCost) && workActivity.Production_Units_in_Place.Equals(productionUnitInPlace))
				{
					continue;
				}

				// pass in to update these two column if needed
				_workActivitiesTransactionService.Value.ProcessWorkActivitiesForJCPost(workActivity, percentCompleteFromCost, productionUnitInPlace, fieldReport, jcPostingServiceFactory, batch);
				// repopulate the batch data to create a new batch downstream from here.
				// If create a new batch data for B to create one batch but upstream pass to do both A and B, A is going to be shoved in the batch for B too because Batch data is object in nature
				// Other alternative, did not go with that is to have a deep copy for the batch data object BatchData.Clone()
				if (jcPostingServiceFactory != null)
				{
					// When a posting factory is supplied, each posted activity gets a fresh batch
					// object so an earlier activity's data is not carried into the next one's
					// batch. The line number is carried over so numbering keeps counting up across
					// batches. With no factory, one batch object is shared by all posted
					// activities.
					batch = new JCBatchDataDTO()
					{
						LineNumber = batch.LineNumber,
					};
				}
			}

			// Turned on only after all activities are processed. If a post throws, the report is
			// left unchanged here.
			fieldReport.Start_Logging = true;
			
			// Returns the batch of the last posted activity. If no activity was posted, it is the
			// batch from a fresh JCBatchDataDTO, and if a factory was supplied it is the batch of
			// the last copy made.
			return batch.Batch;
		}
	}
}
