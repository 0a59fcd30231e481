/*
 * Replaces a field report's work activities with copies of those on the previous field report.
 * After validation it fetches the previous report's prefill rows, removes every current work
 * activity, loads the report's parent context, and saves each copied row one at a time. Each save
 * returns an updated parent context that is handed to the next save, so the rows must be saved in
 * sequence rather than independently.
 */
namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
    using VelreLor.AccountingCore.SecurityHelpers;
    using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
    using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
    using VelreLor.AccountingServices.Interfaces.Service.PJ;
    using SUDA = Sage.SUDA;

    /// <summary>
    /// Prefills work activities from the previous field report.
    /// </summary>
    public class PJFRWorkActivitiesPrefillService : IPJFRWorkActivitiesPrefillService
    {
        #region constructors
        /// <summary>
        /// Finds the previous field report and returns its work activity rows for copying.
        /// </summary>
        private readonly IPJFRWorkActivitiesSQLService _pjfrWorkActivitiesSQLService;
        /// <summary>
        /// Lists, removes and saves the current report's work activities.
        /// </summary>
        private readonly IPJFRWorkActivitiesFullService _pjfrWorkActivitiesService;
        private readonly IPJFRObservationPrefillPreviousServiceValidator _validator;
        private readonly IPJFRFieldReportParentContextRepository _pjfrFieldReportParentContextRepository;
        public PJFRWorkActivitiesPrefillService(IPJFRWorkActivitiesSQLService pjfrWorkActivitiesSQLService, IPJFRWorkActivitiesFullService pjfrWorkActivitiesService, IPJFRObservationPrefillPreviousServiceValidator validator, IPJFRFieldReportParentContextRepository pjfrFieldReportParentContextRepository)
        {
            _pjfrWorkActivitiesSQLService = pjfrWorkActivitiesSQLService ?? throw new ArgumentNullException(nameof(pjfrWorkActivitiesSQLService));
            _pjfrWorkActivitiesService = pjfrWorkActivitiesService ?? throw new ArgumentNullException(nameof(pjfrWorkActivitiesService));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _pjfrFieldReportParentContextRepository = pjfrFieldReportParentContextRepository ?? throw new ArgumentNullException(nameof(pjfrFieldReportParentContextRepository));
        }

        #endregion

        #region methods

        /// <summary>
        /// Prefills Work Activities for the fieldreport with the previous.
        /// </summary>
        /// <param name="FRID">The Field Report Index.</param>
        /// <param name="jcPostingServiceFactory">Posting Service Factory</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void SavePrefillPrevious(int FRID, IJCPostingServiceFactory jcPostingServiceFactory)
        {
            _validator.ValidateSavePrefillPrevious(FRID);

            // The prefill rows are fetched before anything is removed, so a failure while locating
            // or validating the previous report leaves the current activities untouched.
            var workActivitiesPrefill = _pjfrWorkActivitiesSQLService.GetListPreFillPrevious(new PJFRWorkActivitiesListDTO
            {
                FRID = FRID
            });

            // Clears the current report by collecting the work activity index of every observation
            // it holds and removing them in one call, so the copies do not sit beside older
            // entries.
            _pjfrWorkActivitiesService.RemoveList(_pjfrWorkActivitiesService.GetListByFieldReport(new PJFObservationListDTO { frid = FRID }).List.Select(observation => observation.WorkActivities.Wrk_Activity_Index), false);

            var parentContext = _pjfrFieldReportParentContextRepository.Get(new PJFRFieldReportParentContextKey{Field_Report_Index = FRID});

            // An empty prefill list saves nothing, leaving the report with no work activities
            // after the removal.
            foreach (var workActivityPrefill in workActivitiesPrefill.PrefillList.list)
            {
                var observationToSave = new PJFRWorkActivitiesSave
                {
                    FieldReportParentContext = parentContext,
                    WorkActivities = CreateFromPrefill(workActivityPrefill),
                    Job = parentContext.Job
                };

                // The context returned by this save replaces the local one, so the next row is
                // saved against the state left by the previous save.
                parentContext = _pjfrWorkActivitiesService.Save(observationToSave, jcPostingServiceFactory).FieldReportParentContext;
            }
        }

        #endregion

        #region private helpers

        /// <summary>
        /// Copies dates, extra, cost code, description and category straight across; the two
        /// numeric fields are converted to double with null becoming 0, so a missing
        /// Percent_Complete is saved as 0 rather than failing.
        /// </summary>
        private static PJFRWorkActivities CreateFromPrefill(SUDA.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS prefillItem)
        {
            var workactivity = new PJFRWorkActivities
            {
                Start_Date = prefillItem.Start_Date,
                End_Date = prefillItem.End_Date,
                Extra = prefillItem.Extra,
                Cost_Code = prefillItem.Cost_Code,
                Description = prefillItem.Description,
                Category = prefillItem.Category,
                Percent_Complete = (double)(prefillItem.Percent_Complete ?? 0),
                Production_Units_in_Place = (double)(prefillItem.Production_Units_in_Place ?? 0)
            };

            return workactivity;
        }

        #endregion

    }
}
