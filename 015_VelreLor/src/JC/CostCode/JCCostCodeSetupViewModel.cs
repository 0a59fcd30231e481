using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.JCSetup.Setup;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// The category setup window's view model: a job's category (job, extra, cost code, category) and its custom fields.
    /// </summary>
    [CLSCompliant(false)]
    public class JCCostCodeSetupViewModel : JCJobRecordSetupViewModel<JCJobCostCode, JCJobCostCodeKey>
    {
        private readonly ICostCodeService _costCodeService;
        private JCCostCodeSetupCustomFieldsPageViewModel _customFieldsPage;

        /// <summary>
        /// Creates the view model over the session's container.
        /// </summary>
        public JCCostCodeSetupViewModel(IUnityContainer container)
            : base(container)
        {
            _costCodeService = container.Resolve<ICostCodeService>();
            Title = CostCodeCustomDescription + " Setup";
            CostCodeExampleFormatWithSectionNames = _costCodeService.GetExampleFormatWithSectionNames();
            var jcMasterService = container.Resolve<IJCMasterService>();
            TrackingUnits = jcMasterService.TrackingLaborUnits || jcMasterService.TrackingEquipmentUnits;
        }

        /// <summary>True when the company tracks labor or equipment units.</summary>
        public bool TrackingUnits { get; private set; }

        /// <summary>The cost code mask with its section names.</summary>
        public string CostCodeExampleFormatWithSectionNames { get; private set; }

        /// <summary>
        /// Loads the category of the key (a key not on file starts a new category).
        /// </summary>
        public Task LoadCostCodeByKeyAsync(JCJobCostCodeKey key)
        {
            return LoadRecordAsync(key);
        }

        /// <inheritdoc/>
        protected override IEnumerable<ISetupPageViewModel> CreatePages()
        {
            _customFieldsPage = new JCCostCodeSetupCustomFieldsPageViewModel(this) { Name = "Custom Fields" };
            return new ISetupPageViewModel[]
            {
                new JCCostCodeSetupGeneralPageViewModel(this),
                new JCCostCodeSetupCostTotalsPageViewModel(this),
                new JCCostCodeSetupEstimateTotalsPageViewModel(this),
                new JCCostCodeSetupAccumulationTotalsPageViewModel(this),
                new JCCostCodeSetupAccumulationPeriodTotalsPageViewModel(this),
                new JCCostCodeSetupDollarsPaidPageViewModel(this) { Name = "Dollars Paid" },
                new JCCostCodeSetupReceivablesPageViewModel(this) { Name = "Receivables" },
                new JCCostCodeSetupContractInfoPageViewModel(this),
                new JCCostCodeSetupProductionUnitPageViewModel(this),
                new JCCostCodeSetupMWandCustomTotalPageViewModel(this) { Name = "Misc and Custom Totals" },
                _customFieldsPage,
            };
        }

        /// <inheritdoc/>
        protected override SetupSearchViewModel CreateSearchViewModel()
        {
            return new JCCostCodeSetupSearchViewModel(this);
        }

        /// <inheritdoc/>
        protected override JCJobCostCodeKey KeyOf(JCJobCostCode model)
        {
            return model.PrimaryKey;
        }

        /// <inheritdoc/>
        protected override Task<JCJobCostCode> GetRecordAsync(JCJobCostCodeKey key)
        {
            return _costCodeService.GetAsync(key);
        }

        /// <inheritdoc/>
        protected override JCJobCostCode CreateRecord(JCJobCostCodeKey key)
        {
            return new JCJobCostCode { PrimaryKey = key };
        }

        /// <inheritdoc/>
        protected override Task AddRecordAsync(JCJobCostCode model)
        {
            return Task.Run(() => _costCodeService.Add(model));
        }

        /// <inheritdoc/>
        protected override Task UpdateRecordAsync(JCJobCostCode model)
        {
            return _costCodeService.UpdateAsync(model);
        }

        /// <inheritdoc/>
        protected override Task RemoveRecordAsync(JCJobCostCodeKey key)
        {
            return _costCodeService.RemoveAsync(key);
        }

        /// <inheritdoc/>
        protected override Task AuditAddedAsync(JCJobCostCodeKey key, IList<Tuple<string, string>> values)
        {
            return _costCodeService.AuditAddedAsync(key, values);
        }

        /// <inheritdoc/>
        protected override Task AuditChangedAsync(JCJobCostCodeKey key, IList<Tuple<string, string, string>> values)
        {
            return _costCodeService.AuditChangedAsync(key, values);
        }

        /// <inheritdoc/>
        protected override Task AuditRemovedAsync(JCJobCostCodeKey key, IList<Tuple<string, string>> values)
        {
            return _costCodeService.AuditRemovedAsync(key, values);
        }

        /// <inheritdoc/>
        protected override async Task OnRecordLoadedAsync()
        {
            JCJobCostCodeKey key = Model.PrimaryKey;
            _customFieldsPage.ApplyCustomFields(await _costCodeService.GetCustomFieldsAsync(key.CostCode, key.Job, key.Extra));
        }
    }
}
