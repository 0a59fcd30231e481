// ReSharper disable once CheckNamespace

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Wraps weather and site-condition observations of a field report together with the report's
    /// parent context, and logs changes made while that context is finalized.
    /// </summary>
    public class PJFRWeatherSiteConditionsFullService :
        PJFRObservationServiceBase<PJFRWeatherSiteConditions>,
        IPJFRWeatherSiteConditionsFullService
    {
        private readonly ILoggingService<PJFRWeatherSiteConditionsFull> _pjfrLoggingService;
        private readonly IPJFRWeatherSiteConditionsRepository _pjfrWeatherSiteConditionsRepository;
        private readonly IPJFRWeatherSiteConditionsFullServiceValidator _pjfrWeatherValidator;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;

        /// <summary>
        /// Each dependency is checked for null here, so a missing registration fails at
        /// construction rather than on first use. The parent-context repository is handed to the
        /// base class.
        /// </summary>
        public PJFRWeatherSiteConditionsFullService(
            IPJFRWeatherSiteConditionsRepository pjfrWeatherSiteConditionsRepository,
            IPJKeyFactoryRepository pjKeyFactoryRepository,
            IPJFRWeatherSiteConditionsFullServiceValidator pjfrWeatherSiteConditionsFullServiceValidator,
            ILoggingService<PJFRWeatherSiteConditionsFull> pjfrLoggingService,
            IPJFRFieldReportParentContextRepository pjfrFieldReportParentContextRepository)
            : base(pjfrFieldReportParentContextRepository)
        {
            _pjfrWeatherSiteConditionsRepository = pjfrWeatherSiteConditionsRepository ??
                                                   throw new
                                                       ArgumentNullException(
                                                           "pjfrWeatherSiteConditionsRepository");
            _pjKeyFactoryRepository = pjKeyFactoryRepository ??
                                      throw new ArgumentNullException("pjKeyFactoryRepository");
            _pjfrWeatherValidator = pjfrWeatherSiteConditionsFullServiceValidator ??
                                    throw new
                                        ArgumentNullException(
                                            "pjfrWeatherSiteConditionsFullServiceValidator");
            _pjfrLoggingService = pjfrLoggingService ??
                                  throw new ArgumentNullException("pjfrLoggingService");
        }


        #region IPJFRWeatherSiteConditionsFullService method implmentations

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRWeatherSiteConditionsFull Get(PJFRWeatherSiteConditionsKey key)
        {
            // Validation runs before the lookup. A key that is not found gives null rather than an
            // exception, and callers such as Remove and Update use the result without a null
            // check.
            _pjfrWeatherValidator.ValidateGet(key);
            var weatherSiteConditions = _pjfrWeatherSiteConditionsRepository.Get(key);
            if (weatherSiteConditions == null)
                return null;

            // The parent context is looked up by the observation's own Field_Report_Index, not by
            // anything the caller passes in.
            var fieldReportParentContext =
                GetFieldReportParentContext(weatherSiteConditions.Field_Report_Index);
            var weatherSiteConditionsFull = new PJFRWeatherSiteConditionsFull
            {
                WeatherSiteConditions = weatherSiteConditions,
                FieldReportParentContext = fieldReportParentContext
            };
            return weatherSiteConditionsFull;
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRWeatherSiteConditionsFull GetByWeatherIndex(double wid)
        {
            // Convenience overload that builds a key from the weather index alone and follows the
            // same path as Get.
            return Get(new PJFRWeatherSiteConditionsKey { FR_Weather_Index = wid });
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFObservationList<PJFRWeatherSiteConditionsFull> GetListByFieldReport(
            PJFObservationListDTO observationListDTO)
        {
            _pjfrWeatherValidator.ValidateGetList(observationListDTO);

            // Every observation of the field report is loaded into memory first. Sorting and
            // paging then happen in the base class on that list.
            var allWeatherSiteConditionsEntities =
                _pjfrWeatherSiteConditionsRepository.GetListByFieldReport(observationListDTO.frid)
                    .ToList();
            var pagedListAndCount = ApplySortingAndPaging(allWeatherSiteConditionsEntities,
                observationListDTO);


            var fullEntityList = new Collection<PJFRWeatherSiteConditionsFull>();
            // The context is fetched once and the same instance is shared by every item on the
            // page, instead of being read per row.
            var fieldReportParentContext =
                GetFieldReportParentContext(observationListDTO.frid);
            foreach (var weatherSiteConditions in pagedListAndCount.List)
            {
                fullEntityList.Add(new PJFRWeatherSiteConditionsFull
                {
                    WeatherSiteConditions = weatherSiteConditions,
                    FieldReportParentContext = fieldReportParentContext
                });
            }

            // TotalRowCount comes from the paging result, while List holds only the current page.
            var fullEntities = new PJFWeatherSiteConditionsListAndCount
            {
                List = fullEntityList,
                TotalRowCount = pagedListAndCount.TotalRowCount
            };
            return fullEntities;
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void Remove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            _pjfrWeatherValidator.ValidateRemove(observationDeleteDTO);
            // A single delete is never treated as part of deleting the whole field report, so it
            // takes the non-report log description.
            Remove(observationDeleteDTO.ObservationIndex, false);
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void RemoveList(IEnumerable<double> indexList, bool deletingFieldReport)
        {
            // All indexes go through the validator's Exists check before any of them is removed. A
            // check that fails therefore stops the batch before the first deletion.
            indexList.ForEach(index =>
                _pjfrWeatherValidator.Exists(
                    new PJFRWeatherSiteConditionsKey { FR_Weather_Index = index }, true));
            foreach (var index in indexList)
            {
                Remove(index, deletingFieldReport);
            }
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRWeatherSiteConditionsFull Save(PJFRWeatherSiteConditionsFull fullEntity)
        {
            _pjfrWeatherValidator.ValidateSave(fullEntity);

            // A zero index marks a new record. For example, FR_Weather_Index 0 goes to Add, which
            // assigns a key-factory index, while 57 goes to Update.
            return fullEntity.WeatherSiteConditions.FR_Weather_Index != 0
                ? Update(fullEntity)
                : Add(fullEntity);
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRWeatherSiteConditionsFull Save(PJFRWeatherSiteConditionsFull fullEntity,
            bool isNewObservation)
        {
            // Unlike the one-argument Save, this overload takes the add-or-update decision from
            // isNewObservation and not from the index value.
            if (fullEntity == null)
                throw new ArgumentNullException("fullEntity");
            PJFRWeatherSiteConditions originalFrWeatherSiteConditions = null;
            if (!isNewObservation)
            {
                // For an update, the stored record is read. Its report link, operator and time
                // stamps, Row_ID and Row_Version then overwrite what the caller sent, so the
                // update keeps the stored identity and audit fields.
                originalFrWeatherSiteConditions = _pjfrWeatherValidator.Exists(
                    new PJFRWeatherSiteConditionsKey
                        { FR_Weather_Index = fullEntity.WeatherSiteConditions.FR_Weather_Index },
                    false);
                fullEntity.WeatherSiteConditions.Field_Report_Index =
                    originalFrWeatherSiteConditions.Field_Report_Index;
                fullEntity.FieldReportParentContext.Field_Report_Index =
                    originalFrWeatherSiteConditions.Field_Report_Index;
                fullEntity.WeatherSiteConditions.Operator_Stamp =
                    originalFrWeatherSiteConditions.Operator_Stamp;
                fullEntity.WeatherSiteConditions.DateTimeStamp =
                    originalFrWeatherSiteConditions.DateTimeStamp;
                fullEntity.WeatherSiteConditions.Row_ID = originalFrWeatherSiteConditions.Row_ID;
                fullEntity.WeatherSiteConditions.Row_Version =
                    originalFrWeatherSiteConditions.Row_Version;
            }

            // CopyParent receives the context read for the entity's report index, which for an
            // update is the stored one, along with the entity's own context. This happens before
            // DPP validation.
            CopyParent(GetFieldReportParentContext(fullEntity.WeatherSiteConditions.Field_Report_Index), fullEntity.FieldReportParentContext);
            // originalFrWeatherSiteConditions stays null for a new observation, so the validator
            // gets the stored record only on updates.
            _pjfrWeatherValidator.ValidateSaveForDpp(fullEntity, originalFrWeatherSiteConditions);
            return isNewObservation ? Add(fullEntity) : Update(fullEntity);
        }

        #endregion

        #region private methods

        private PJFRWeatherSiteConditionsFull Add(PJFRWeatherSiteConditionsFull fullEntity)
        {
            // Each call increments the shared "PJ Document" key factory, and its LastIndex becomes
            // the new observation's index.
            var primaryKey = new PJKeyFactoryKey { Name = "PJ Document" };
            var pjKeyFactory = _pjKeyFactoryRepository.IncrementIndex(primaryKey);

            fullEntity.WeatherSiteConditions.FR_Weather_Index = pjKeyFactory.LastIndex;
            // The report link is taken from the parent context, so the context decides which
            // report the new row belongs to.
            fullEntity.WeatherSiteConditions.Field_Report_Index =
                fullEntity.FieldReportParentContext.Field_Report_Index;
            fullEntity.WeatherSiteConditions.Row_ID = null;

            _pjfrWeatherSiteConditionsRepository.Add(fullEntity.WeatherSiteConditions);
            UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            // The record is read back after the insert. The returned object and the log entry then
            // reflect what was stored, with the current parent context.
            var weatherSiteConditions =
                Get(fullEntity.WeatherSiteConditions.PrimaryKey);

            // An audit entry is written only when the parent report is finalized. Additions to
            // drafts are not logged.
            if (weatherSiteConditions.FieldReportParentContext.Finalized)
            {
                var taskDescription = FieldReportLoggingConstants
                    .GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Added);
                _pjfrLoggingService.LogAdd(weatherSiteConditions, taskDescription);
            }

            return weatherSiteConditions;
        }

        /// <summary>
        /// touchParent defaults to true, and both callers in this class rely on that default, so
        /// the parent is updated after every removal.
        /// </summary>
        private void Remove(double observationIndex, bool deletingFieldReport, bool touchParent = true)
        {
            // The full record, including its parent context, is read before deletion because it is
            // needed afterwards for the parent update and the log entry.
            var targetEntityFull =
                Get(new PJFRWeatherSiteConditionsKey { FR_Weather_Index = observationIndex });
            this.DeleteAndHandleInUse(_pjfrWeatherSiteConditionsRepository,
                targetEntityFull.WeatherSiteConditions.PrimaryKey);
            if (touchParent)
            {
                UpdateFieldReportParent(targetEntityFull.FieldReportParentContext);
            }

            if (!targetEntityFull.FieldReportParentContext.Finalized) return;
            // The task description depends only on deletingFieldReport: Deleted when the whole
            // report is being removed, Added otherwise.
            var taskDescription = deletingFieldReport
                ? FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Deleted)
                : FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Added);
            _pjfrLoggingService.LogRemove(targetEntityFull, taskDescription);
        }

        private PJFRWeatherSiteConditionsFull Update(PJFRWeatherSiteConditionsFull fullEntity)
        {
            // The pre-update state is captured first, so LogUpdate can receive both the before and
            // after versions.
            var originalEntityFull =
                Get(fullEntity.WeatherSiteConditions.PrimaryKey);

            this.UpdateAndHandleInUse(_pjfrWeatherSiteConditionsRepository,
                fullEntity.WeatherSiteConditions);
            UpdateFieldReportParent(fullEntity.FieldReportParentContext);
            // The record is re-read after the write. The finalized check and the returned object
            // therefore use the stored state rather than the caller's input.
            var updatedEntityFull =
                Get(fullEntity.WeatherSiteConditions.PrimaryKey);
            if (updatedEntityFull.FieldReportParentContext.Finalized)
            {
                var taskDescription = FieldReportLoggingConstants
                    .GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Added);
                _pjfrLoggingService.LogUpdate(originalEntityFull, updatedEntityFull,
                    taskDescription);
            }

            return updatedEntityFull;
        }

        #endregion private methods
    }
}
