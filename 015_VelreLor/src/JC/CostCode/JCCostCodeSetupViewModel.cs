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
    /// The cost code setup window's view model: a job's cost code (job, extra, cost code), its totals and custom fields.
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
            UseRecordService(model => model.PrimaryKey, key => new JCJobCostCode { PrimaryKey = key }, _costCodeService.GetAsync,
                model => Task.Run(() => _costCodeService.Add(model)), _costCodeService.UpdateAsync, _costCodeService.RemoveAsync,
                _costCodeService.AuditAddedAsync, _costCodeService.AuditChangedAsync, _costCodeService.AuditRemovedAsync);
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
        /// Loads the cost code of the key (a key not on file starts a new cost code).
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
        protected override async Task OnRecordLoadedAsync()
        {
            JCJobCostCodeKey key = Model.PrimaryKey;
            _customFieldsPage.ApplyCustomFields(await _costCodeService.GetCustomFieldsAsync(key.CostCode, key.Job, key.Extra));
        }
    }
}
