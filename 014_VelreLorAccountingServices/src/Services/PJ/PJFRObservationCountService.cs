/*
 * Reports how many observations of each category a field report holds, with one public method per
 * category. Every method takes the field report id, asks the matching count repository for its
 * number through the shared private helper, and wraps the result in a PJFRObservationCount with a
 * fixed label. The repositories are injected as Lazy wrappers, so each one is created only when
 * its own method first runs, and later calls reuse it. The methods share no state besides these
 * wrappers and may be called in any order.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingCore.SecurityHelpers;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Service layer implementation of PJ Observation Count
    /// </summary>
    public class PJFRObservationCountService : IPJFRObservationCountService
    {

        /// <summary>
        /// Eleven lazily resolved count repositories, one per observation category. Each is read
        /// through Value by exactly one public method below, so a caller that asks for a single
        /// count causes only that repository to be created.
        /// </summary>
        private readonly Lazy<IPJFREquipmentCountRepository> _pjFrEquipmentCountRepository;
        private readonly Lazy<IPJFREventCountRepository> _pjFrEventCountRepository;
        private readonly Lazy<IPJFRExtraCountRepository> _pjFrExtraCountRepository;
        private readonly Lazy<IPJFRJournalEntryCountRepository> _pjFrJournalEntryCountRepository;
        private readonly Lazy<IPJFRLaborCountRepository> _pjFrLaborCountRepository;
        private readonly Lazy<IPJFRMaterialCountRepository> _pjFrMaterialCountRepository;
        private readonly Lazy<IPJFRSubcontractorCountRepository> _pjFrSubcontractorCountRepository;
        private readonly Lazy<IPJFRVisitorCountRepository> _pjFrVisitorCountRepository;
        private readonly Lazy<IPJFRWeatherSiteConditionCountRepository> _pjFrWeatherSiteConditionCountRepository;
        private readonly Lazy<IPJFRWorkActivitiesCountRepository> _pjFrWorkActivitiesCountRepository;
        private readonly Lazy<IPJFRPayrollTimeCountRepository> _pjFrPayrollTimeCountRepository;


        /// <summary>
        /// Only the Lazy wrappers are stored; this constructor never reads Value, so it builds no
        /// repository itself.
        /// </summary>
        public PJFRObservationCountService(Lazy<IPJFREquipmentCountRepository> pjFrEquipmentCountRepository,
                                           Lazy<IPJFREventCountRepository> pjFrEventCountRepository,
                                           Lazy<IPJFRExtraCountRepository> pjFrExtraCountRepository,
                                           Lazy<IPJFRJournalEntryCountRepository> pjFrJournalEntryCountRepository,
                                           Lazy<IPJFRLaborCountRepository> pjFrLaborCountRepository,
                                           Lazy<IPJFRMaterialCountRepository> pjFrMaterialCountRepository,
                                           Lazy<IPJFRSubcontractorCountRepository> pjFrSubcontractorCountRepository,
                                           Lazy<IPJFRVisitorCountRepository> pjFrVisitorCountRepository,
                                           Lazy<IPJFRWeatherSiteConditionCountRepository> pjFrWeatherSiteConditionCountRepository,
                                           Lazy<IPJFRWorkActivitiesCountRepository> pjFrWorkActivitiesCountRepository,
                                           Lazy<IPJFRPayrollTimeCountRepository> pjFrPayrollTimeCountRepository)
        {
            // Each check covers the wrapper, not the repository it will produce. That repository
            // is first obtained when the matching count method reads Value, so a failure to create
            // it surfaces on that call rather than here.
            _pjFrEquipmentCountRepository = pjFrEquipmentCountRepository ?? throw new ArgumentNullException(nameof(pjFrEquipmentCountRepository));
            _pjFrEventCountRepository = pjFrEventCountRepository ?? throw new ArgumentNullException(nameof(pjFrEventCountRepository));
            _pjFrExtraCountRepository = pjFrExtraCountRepository ?? throw new ArgumentNullException(nameof(pjFrExtraCountRepository));
            _pjFrJournalEntryCountRepository = pjFrJournalEntryCountRepository ?? throw new ArgumentNullException(nameof(pjFrJournalEntryCountRepository));
            _pjFrLaborCountRepository = pjFrLaborCountRepository ?? throw new ArgumentNullException(nameof(pjFrLaborCountRepository));
            _pjFrMaterialCountRepository = pjFrMaterialCountRepository ?? throw new ArgumentNullException(nameof(pjFrMaterialCountRepository));
            _pjFrSubcontractorCountRepository = pjFrSubcontractorCountRepository ?? throw new ArgumentNullException(nameof(pjFrSubcontractorCountRepository));
            _pjFrVisitorCountRepository = pjFrVisitorCountRepository ?? throw new ArgumentNullException(nameof(pjFrVisitorCountRepository));
            _pjFrWeatherSiteConditionCountRepository = pjFrWeatherSiteConditionCountRepository ?? throw new ArgumentNullException(nameof(pjFrWeatherSiteConditionCountRepository));
            _pjFrWorkActivitiesCountRepository = pjFrWorkActivitiesCountRepository ?? throw new ArgumentNullException(nameof(pjFrWorkActivitiesCountRepository));
            _pjFrPayrollTimeCountRepository = pjFrPayrollTimeCountRepository ?? throw new ArgumentNullException(nameof(pjFrPayrollTimeCountRepository));
        }

        /// <inheritdoc />
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRObservationCount GetEquipmentObservationCount(double frid)
        {
            // The first call creates the equipment repository through Value, and later calls reuse
            // the same instance. The report id is handed on unchanged, so the count is whatever
            // that repository returns for it.
            int count = GetObservationCountByRepository(_pjFrEquipmentCountRepository.Value, frid);
            // Every method returns a new result object that pairs the count with a fixed label.
            // Nothing is cached, so two calls for the same id call the repository twice.
            return new PJFRObservationCount
            {
                ObservationName = "Equipment",
                Count = count
            };
        }

        /// <inheritdoc />
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRObservationCount GetEventObservationCount(double frid)
        {
            int count = GetObservationCountByRepository(_pjFrEventCountRepository.Value, frid);
            // Labels are literals, not derived from method names. This one is Events although the
            // method says Event, and Journals, Materials and Weather below differ in the same way.
            // Renaming a method therefore leaves its label as it is, and changing a label changes
            // what callers receive.
            return new PJFRObservationCount
            {
                ObservationName = "Events",
                Count = count
            };
        }

        /// <inheritdoc />
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRObservationCount GetExtraObservationCount(double frid)
        {
            int count = GetObservationCountByRepository(_pjFrExtraCountRepository.Value, frid);
            return new PJFRObservationCount
            {
                ObservationName = "Extra",
                Count = count
            };
        }

        /// <inheritdoc />
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRObservationCount GetJournalEntryObservationCount(double frid)
        {
            int count = GetObservationCountByRepository(_pjFrJournalEntryCountRepository.Value, frid);
            return new PJFRObservationCount
            {
                ObservationName = "Journals",
                Count = count
            };
        }

        /// <inheritdoc />
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRObservationCount GetLaborObservationCount(double frid)
        {
            int count = GetObservationCountByRepository(_pjFrLaborCountRepository.Value, frid);
            return new PJFRObservationCount
            {
                ObservationName = "Labor",
                Count = count
            };
        }

        /// <inheritdoc />
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRObservationCount GetMaterialObservationCount(double frid)
        {
            int count = GetObservationCountByRepository(_pjFrMaterialCountRepository.Value, frid);
            return new PJFRObservationCount
            {
                ObservationName = "Materials",
                Count = count
            };
        }

        /// <inheritdoc />
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRObservationCount GetSubcontractorObservationCount(double frid)
        {
            int count = GetObservationCountByRepository(_pjFrSubcontractorCountRepository.Value, frid);
            return new PJFRObservationCount
            {
                ObservationName = "Subcontractors",
                Count = count
            };
        }

        /// <inheritdoc />
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRObservationCount GetVisitorObservationCount(double frid)
        {
            int count = GetObservationCountByRepository(_pjFrVisitorCountRepository.Value, frid);
            return new PJFRObservationCount
            {
                ObservationName = "Visitors",
                Count = count
            };
        }

        /// <inheritdoc />
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRObservationCount GetWeatherSiteConditionObservationCount(double frid)
        {
            // Weather and site conditions are reported together under the single label Weather.
            int count = GetObservationCountByRepository(_pjFrWeatherSiteConditionCountRepository.Value, frid);
            return new PJFRObservationCount
            {
                ObservationName = "Weather",
                Count = count
            };
        }

        /// <inheritdoc />
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRObservationCount GetWorkActivitiesObservationCount(double frid)
        {
            // This label contains an ampersand and spaces; it is still a plain literal and is
            // returned exactly as written.
            int count = GetObservationCountByRepository(_pjFrWorkActivitiesCountRepository.Value, frid);
            return new PJFRObservationCount
            {
                ObservationName = "Work Activities & Progress",
                Count = count
            };

        }

        /// <inheritdoc />
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRObservationCount GetPayrollTimeObservationCount(double frid)
        {
            // Payroll time follows the same pattern as the other categories; its repository, like
            // each one, is only built if this method runs.
            int count = GetObservationCountByRepository(_pjFrPayrollTimeCountRepository.Value, frid);
            return new PJFRObservationCount
            {
                ObservationName = "Payroll Time",
                Count = count
            };
        }

        /// <summary>
        /// All eleven public methods share this helper. It takes any repository as
        /// IObservationCountRepository, so every category repository interface must convert to that
        /// type. It adds nothing to the repository's answer and applies no range check, so whatever
        /// integer comes back, zero or negative included, becomes the Count.
        /// </summary>
        private int GetObservationCountByRepository(IObservationCountRepository repository, double frid)
        {
            // Any exception thrown by the repository propagates unchanged to the caller of the
            // public method.
            return repository.GetObservationCount(frid);
        }

    }
}
