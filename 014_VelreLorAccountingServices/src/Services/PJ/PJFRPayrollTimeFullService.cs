using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.ObjectBuilder2;
using static VelreLor.AccountingCore.Constants.PJConstants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Class is a service for PJFRPayrollTime (Field Reports Payroll Time)
    /// </summary>
    public class PJFRPayrollTimeFullService : PJFRObservationServiceBase<PJFRPayrollTime>, IPJFRPayrollTimeFullService
    {
        private readonly ILoggingService<PJFRPayrollTimeFull> _pjfrLoggingService;
        private readonly IPJFRPayrollTimeRepository _pjfrPayrollTimeRepository;
        private readonly IPJFRPayrollTimeFullServiceValidator _pjfrPayrollTimeValidator;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        private readonly IPRMEmployeeRepository _prEmployeeRepository;
        private readonly IPRSPayRepository _prsPayRepository;

        public PJFRPayrollTimeFullService(IPJFRPayrollTimeRepository pjFRPayrollTimeRepository,
            IPJKeyFactoryRepository pjKeyFactoryRepository,
            IPJFRPayrollTimeFullServiceValidator pjFRPayrollTimeFullServiceValidator,
            ILoggingService<PJFRPayrollTimeFull> loggingService,
            IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
            IPRMEmployeeRepository prEmployeeRepository,
            IPRSPayRepository prsPayRepository)
            : base(pjFRFieldReportParentContextRepository)
        {
            // Each dependency is checked when the service is constructed, so a missing
            // registration fails at resolution time rather than on first use.
            _pjfrPayrollTimeRepository = pjFRPayrollTimeRepository ?? throw new ArgumentNullException(nameof(pjFRPayrollTimeRepository));
            _pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pjKeyFactoryRepository));
            _pjfrPayrollTimeValidator = pjFRPayrollTimeFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRPayrollTimeFullServiceValidator));
            _pjfrLoggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            _prEmployeeRepository = prEmployeeRepository ?? throw new ArgumentNullException(nameof(prEmployeeRepository));
            _prsPayRepository = prsPayRepository ?? throw new ArgumentNullException(nameof(prsPayRepository));
        }

        #region Get methods

        /// <summary>
        /// Get by key
        /// </summary>
        /// <param name="key">PJFRPayrollTimeFull key</param>
        /// <returns>PJFRPayrollTimeFull</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRPayrollTimeFull Get(PJFRPayrollTimeKey key)
        {
            _pjfrPayrollTimeValidator.ValidateGet(key);

            // The validator runs first, and if no row matches the key this returns null rather
            // than throwing.
            var payrollTimeEntity = _pjfrPayrollTimeRepository.Get(key);

            if (payrollTimeEntity == null)
                return null;

            // The employee is looked up from the payroll row's PR_Employee_ID, and the parent
            // context from the row's own Field_Report_Index.
            var employeeEntity = _prEmployeeRepository.Get(payrollTimeEntity.PR_Employee_ID);
            var parentRecord = this.GetFieldReportParentContext(payrollTimeEntity.Field_Report_Index);

            return new PJFRPayrollTimeFull { PayrollTime = payrollTimeEntity, Employee = employeeEntity, FieldReportParentContext = parentRecord };
        }

        /// <summary>
        /// Get PayrollTime by payroll time index
        /// </summary>
        /// <param name="pid">Payroll_Index</param>
        /// <returns>PJFRPayrollTimeFull</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRPayrollTimeFull GetByPayrollTimeIndex(double pid)
        {
            // This is a convenience wrapper, so it is validated, returns null and requires the
            // same permission exactly as Get by key.
            return this.Get(new PJFRPayrollTimeKey { Payroll_Index = pid });
        }

        #endregion Get methods

        /// <summary>
        /// Get Payroll Time FULL list and count for the Field Report
        /// </summary>
        /// <param name="observationListDTO">PJFObservationListDTO</param>
        /// <returns>PJFObservationList of PJFRPayrollTimeFull</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFObservationList<PJFRPayrollTimeFull> GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            _pjfrPayrollTimeValidator.ValidateGetList(observationListDTO);

            var parentRecord = this.GetFieldReportParentContext(observationListDTO.frid);
            // All entries for the report are loaded and then sorted and paged in memory. The
            // employee lookups below run only for rows on the requested page.
            var payrollTimeEntityList = _pjfrPayrollTimeRepository.GetListByFieldReport(observationListDTO.frid).ToList();

            PJFObservationList<PJFRPayrollTime> payrollTimeList = this.ApplySortingAndPaging(payrollTimeEntityList, observationListDTO);

            var payrollTimeFullList = new Collection<PJFRPayrollTimeFull>();

            foreach (var payrollTimeEntity in payrollTimeList.List)
            {
                var employeeEntity = _prEmployeeRepository.Get(payrollTimeEntity.PR_Employee_ID);

                payrollTimeFullList.Add(new PJFRPayrollTimeFull
                {
                    PayrollTime = payrollTimeEntity,
                    Employee = employeeEntity,
                    FieldReportParentContext = parentRecord
                });
            }

            // TotalRowCount is the count before paging, not the number of rows in List.
            PJFObservationList<PJFRPayrollTimeFull> result = new PJFPayrollTimeListAndCount { List = payrollTimeFullList, TotalRowCount = payrollTimeList.TotalRowCount };

            return result;
        }

        /// <summary>
        /// Removes Payroll Time observation
        /// </summary>
        /// <param name="observationDeleteDTO">PJFObservationDeleteDTO</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void Remove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            _pjfrPayrollTimeValidator.ValidateRemove(observationDeleteDTO);

            // A single removal is never part of a field report deletion, so it is always logged as
            // an update.
            this.Remove(observationDeleteDTO.ObservationIndex, false);
        }

        /// <summary>
        /// Remove list of Payroll Time observations
        /// </summary>
        /// <param name="indexList">List of Indexes to remove</param>
        /// <param name="deletingFieldReport">Boolean to check if FieldReport is being deleted</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void RemoveList(IEnumerable<double> indexList, bool deletingFieldReport)
        {
            // Every index is checked before anything is removed, so one missing index stops the
            // whole batch before any row is deleted. The sequence is enumerated twice, once here
            // and once in the loop below.
            indexList.ForEach(index => _pjfrPayrollTimeValidator.Exists(new PJFRPayrollTimeKey { Payroll_Index = index }, true));

            foreach (var specIndex in indexList)
            {
                this.Remove(specIndex, deletingFieldReport);
            }
        }

        /// <summary>
        /// Saves PJFRPayrollTimeFull entity
        /// </summary>
        /// <param name="fullEntity">PJFRPayrollTimeFull entity</param>
        /// <returns>PJFRPayrollTimeFull entity</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRPayrollTimeFull Save(PJFRPayrollTimeFull fullEntity)
        {
            _pjfrPayrollTimeValidator.ValidateSave(fullEntity);

            // A Payroll_Index of 0 marks a new entry, which Add gives a fresh index. Any other
            // value is treated as an existing row and updated.
            if (!fullEntity.PayrollTime.Payroll_Index.Equals(0))
            {
                return this.Update(fullEntity);
            }
            else
            {
                return this.Add(fullEntity);
            }
        }

        /// <summary>
        /// Saves PJFRPayrollTimeFull entity, taking stored values from the existing observation
        /// and validating against the data context before adding or updating.
        /// </summary>
        /// <param name="fullEntity">PJFRPayrollTimeFull</param>
        /// <param name="isNewObservation">Boolean to check for existing or new observation</param>
        /// <returns>PJFRPayrollTimeFull entity</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRPayrollTimeFull Save(PJFRPayrollTimeFull fullEntity, bool isNewObservation)
        {
            // validate parameters
            if (fullEntity == null)
            {
                // A null entity is rejected here, before any repository call.
                throw new ArgumentNullException(nameof(fullEntity));
            }
            if (fullEntity.PayrollTime == null)
            {
                // A missing PayrollTime is reported as a NullReferenceException carrying the
                // formatted validation message.
                throw new NullReferenceException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid,
                    nameof(fullEntity.PayrollTime)));
            }

            // This stays null for a new observation, and ValidateSaveForDpp receives it as null in
            // that case.
            PJFRPayrollTime existingEntity = null;
            // For an update, the stored entry decides which field report the entry belongs to.
            // Whatever report index the caller sent is overwritten.
            if (!isNewObservation)
            {
                // load the existing entity
                existingEntity = _pjfrPayrollTimeValidator.Exists(new PJFRPayrollTimeKey
                {
                    Payroll_Index = fullEntity.PayrollTime.Payroll_Index
                }, false);

                // update the parent context in case of update
                fullEntity.FieldReportParentContext.Field_Report_Index = existingEntity.Field_Report_Index;

                // Set the Field Report Index on observation
                fullEntity.PayrollTime.Field_Report_Index = existingEntity.Field_Report_Index;

                // Some things have to come from the existing entity and we don't think we should rely on the UI/front-end to send those.
                fullEntity.PayrollTime.Links = existingEntity.Links;
                // Stamps, Row_ID and Row_Version come from the stored row rather than the caller.
                // The update then carries the stored version instead of one supplied by the front
                // end.
                fullEntity.PayrollTime.DateTimeStamp = existingEntity.DateTimeStamp;
                fullEntity.PayrollTime.Operator_Stamp = existingEntity.Operator_Stamp;
                fullEntity.PayrollTime.Row_ID = existingEntity.Row_ID;
                fullEntity.PayrollTime.Row_Version = existingEntity.Row_Version;
            }

            // Payroll Category is the Job Category of a payroll time entry
            // We are storing this so our syncing logic will update this when Payroll Time Card Entry changes
            // We are not expecting users to input it.
            if (!String.IsNullOrEmpty(fullEntity.PayrollTime.Payroll_Pay_ID))
            {
                // If no pay record matches the ID, Category becomes null. If Payroll_Pay_ID is
                // empty, Category keeps whatever value the caller sent.
                var prsPayEntity = _prsPayRepository.Get(new PRSPayKey { Pay_ID = fullEntity.PayrollTime.Payroll_Pay_ID });
                fullEntity.PayrollTime.Category = prsPayEntity?.JC_Category;
            }

            // sync payroll time with the parent entity to get the right context
            CopyParent(GetFieldReportParentContext(fullEntity.FieldReportParentContext.Field_Report_Index),
                        fullEntity.FieldReportParentContext);

            // validate against data context
            _pjfrPayrollTimeValidator.ValidateSaveForDpp(fullEntity, existingEntity);

            if (!isNewObservation)
            {
                return this.Update(fullEntity);
            }
            else
            {
                return this.Add(fullEntity);
            }
        }

        /// <summary>
        /// Validate Save of Payroll Time Enty when prefilling data from Previous Daily Report
        /// </summary>
        /// <param name="entity">PJFRPayrollTimeFull entity</param>
        /// <returns>PJFRPayrollTimeFull entity</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRPayrollTimeFull SavePrefillPrevious(PJFRPayrollTimeFull entity)
        {
            // The second argument selects the validation used when entries are prefilled from a
            // previous daily report. The add-or-update choice then follows the same Payroll_Index
            // rule as Save.
            _pjfrPayrollTimeValidator.ValidateSave(entity, true);

            if (!entity.PayrollTime.Payroll_Index.Equals(0))
            {
                return this.Update(entity);
            }
            else
            {
                return this.Add(entity);
            }
        }

        /// <summary>
        /// Adds payroll time observation to the database
        /// </summary>
        /// <param name="fullEntity">FRPayrollTimeFull entity</param>
        /// <returns>FRPayrollTimeFull entity</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        private PJFRPayrollTimeFull Add(PJFRPayrollTimeFull fullEntity)
        {
            // Indexes come from the shared "PJ Document" counter. IncrementIndex both advances it
            // and returns the new LastIndex, so every call uses up one value.
            var PJKeyFactory = new PJKeyFactoryKey { Name = "PJ Document" };
            var keyFactoryEntity = _pjKeyFactoryRepository.IncrementIndex(PJKeyFactory);

            //Update Payroll Time index
            fullEntity.PayrollTime.Payroll_Index = keyFactoryEntity.LastIndex;

            //Update Field Report index
            fullEntity.PayrollTime.Field_Report_Index = fullEntity.FieldReportParentContext.Field_Report_Index;

            //Update Row Id to null for creating row id automatically
            fullEntity.PayrollTime.Row_ID = null;

            // add PayrollTime entity
            _pjfrPayrollTimeRepository.Add(fullEntity.PayrollTime);

            //Update Parent entity in case of add !!! Must be the last operation
            this.UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            // The entry is reloaded by its new key so the caller gets the stored row with its
            // generated Row_ID, the employee and the current parent context.
            var resultPayrollTimeFull = this.Get(fullEntity.PayrollTime.PrimaryKey);

            // Audit entries are written only when the parent report is already finalized. Adding
            // to a finalized report is logged as an observation update.
            if (resultPayrollTimeFull.FieldReportParentContext.Finalized)
            {
                string taskDescription = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.ObservationUpdate);
                this._pjfrLoggingService.LogAdd(resultPayrollTimeFull, taskDescription);
            }

            return resultPayrollTimeFull;
        }

        /// <summary>
        /// Removes payroll time observation from database
        /// </summary>
        /// <param name="observationIndex">ObservationIndex</param>
        /// <param name="deletingFieldReport">Boolean to check if FieldReport is being deleted</param>
        /// <param name="touchParent">Boolean</param>
        private void Remove(double observationIndex, bool deletingFieldReport, bool touchParent = true)
        {
            //get existing payroll time
            var existingPayrollTime = Get(new PJFRPayrollTimeKey { Payroll_Index = observationIndex });

            // This dereferences the loaded entry, so the index must exist. The public callers
            // check existence first through the validator.
            _pjfrPayrollTimeRepository.Remove(existingPayrollTime.PayrollTime.PrimaryKey);

            //Update Parent entity !!! Must be the last operation
            if (touchParent)
            {
                this.UpdateFieldReportParent(existingPayrollTime.FieldReportParentContext);
            }

            if (existingPayrollTime.FieldReportParentContext.Finalized)
            {
                // Deleting the whole field report logs each entry as an observation removal.
                // Removing a single entry is logged as an update of the report.
                string taskDescription = deletingFieldReport ? FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.ObservationRemove) : FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.ObservationUpdate);
                this._pjfrLoggingService.LogRemove(existingPayrollTime, taskDescription);
            }
        }

        /// <summary>
        /// Save changes to Update
        /// </summary>
        /// <param name="fullEntity">PJFRPayrollTimeFull entity</param>
        /// <returns>PJFRPayrollTimeFull entity</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        private PJFRPayrollTimeFull Update(PJFRPayrollTimeFull fullEntity)
        {
            // The stored entry is captured before the update so that the audit log can record both
            // the before and after states.
            var existingPayrollTimeFull = Get(fullEntity.PayrollTime.PrimaryKey);

            // Update PayrollTime entity
            _pjfrPayrollTimeRepository.Update(fullEntity.PayrollTime);

            //Update Parent entity !!! Must be the last operation
            this.UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            // The entry is read back after saving so the result and the log show stored values,
            // including the parent context as it is after the parent update.
            var resultPayrollTimeFull = this.Get(fullEntity.PayrollTime.PrimaryKey);

            if (resultPayrollTimeFull.FieldReportParentContext.Finalized)
            {
                string taskDescription = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.ObservationUpdate);
                this._pjfrLoggingService.LogUpdate(existingPayrollTimeFull, resultPayrollTimeFull, taskDescription);
            }

            return resultPayrollTimeFull;
        }
    }
}
